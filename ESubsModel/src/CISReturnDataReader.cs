/*
 * Copies CIS return data from an ICISReturnDataProvider1 into a new CISReturnData for the engine.
 * ReadData fills the contractor references, the nil-return flag and the declaration answers. It
 * walks the provider's iterator and reads one CISSubcontractorData per position. The provider's
 * Subcontractor property and its money and verification fields are read at each step, so they must
 * reflect the iterator's current position when each record is built. Without a provider, an object
 * holding only an empty contractor is returned.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Transfrom data from its Provider counterpart to the engine's internal CIS Return fomat
    /// </summary>
    public class CISReturnDataReader : DataReader<CISReturnData>
    {
        /// <summary>
        /// May be null; ReadData then skips every read.
        /// </summary>
        private readonly ICISReturnDataProvider1 _provider1;

        public CISReturnDataReader(ICISReturnDataProvider1 provider1)
        {
            _provider1 = provider1;
        }

        /// <summary>
        /// Transform the provider version of the CIS Return data into a usable object for the engine.
        /// </summary>
        /// <returns>data from the provider transfromed into a CISReturnData object.</returns>
        public override CISReturnData ReadData()
        {
            // The contractor object is created before the provider check, so callers get a
            // non-null Contractor even with no provider.
            var cisData = new CISReturnData { Contractor = new CISContractorData() };

            if(_provider1 != null)
            {
                ReadContractorData(cisData.Contractor);
                cisData.NilReturnDeclaration = _provider1.NilReturnDeclaration;

                ReadSubContractorData(cisData);

                cisData.EmploymentStatusDeclaration  = _provider1.EmploymentStatusDeclaration;
                cisData.VerificationDeclaration      = _provider1.VerificationDeclaration;
                cisData.InactivityDeclaration        = _provider1.InactivityDeclaration;
                cisData.InformationCorrectDeclaration = _provider1.InformationCorrectDeclaration;
            }
            return cisData;
        }

        /// <summary>
        /// Take the data from the provided object and write it to the contractor section of the data object.
        /// </summary>
        /// <param name="contractor">to write to.</param>
        private void ReadContractorData(CISContractorData contractor)
        {
            // Both contractor references pass through SetEmptyToNull, unlike partnership fields,
            // which are copied as they are.
            contractor.AccountsOfficeRef = SetEmptyToNull(_provider1.Contractor.AccountsOfficeRef);
            contractor.UTR               = SetEmptyToNull(_provider1.Contractor.UTR);
        }

        private void ReadSubContractorData(CISReturnData data)
        {
            // MoveFirst positions the iterator on the first record and MoveNext advances it; a
            // false from MoveFirst means no subcontractors are added.
            if(_provider1.Iterator.MoveFirst())
            {
                data.Subcontractors.Add(ReadSubcontractorData(_provider1));
                while(_provider1.Iterator.MoveNext())
                {
                    data.Subcontractors.Add(ReadSubcontractorData(_provider1));
                }
            }
        }

        /// <summary>
        /// The payment figures and verification number come from the provider itself, not from the
        /// subcontractor object, so both must be read at the same iterator position.
        /// </summary>
        private static CISSubcontractorData ReadSubcontractorData(ICISReturnDataProvider1 data)
        {
            ISubcontractorDataProvider1 subContractor = data.Subcontractor;
            return new CISSubcontractorData
                {
                    Type              = subContractor.Type,
                    Address            = ReadSubcontractorAddress(subContractor),
                    CRN                = SetEmptyToNull(subContractor.CRN),
                    Forenames          = SetEmptyToNull(subContractor.Forenames),
                    NINO               = SetEmptyToNull(subContractor.NINO),
                    Partnership        = ReadSubcontractorPartnership(subContractor),
                    Surname            = SetEmptyToNull(subContractor.Surname),
                    Telephone          = SetEmptyToNull(subContractor.Telephone),
                    Title              = SetEmptyToNull(subContractor.Title),
                    TradingName        = SetEmptyToNull(subContractor.TradingName),
                    UTR                = SetEmptyToNull(subContractor.UTR),
                    WorksNumber        = subContractor.WorksNumber,
                    UnmatchedRate      = data.UnmatchedRate,
                    TotalPayments      = data.TotalPayments,
                    CostOfMaterials    = data.CostOfMaterials,
                    TotalDeducted      = data.TotalDeducted,
                    VerificationNumber = data.VerificationNumber,
                };
        }

        /// <summary>
        /// Returns null when there is no partnership, and copies Name and UTR unchanged otherwise,
        /// so an empty UTR stays an empty string rather than null.
        /// </summary>
        private static CISSubcontractorPartnershipData ReadSubcontractorPartnership(ISubcontractorDataProvider1 subContractor)
        {
            if(subContractor.Partnership == null)
            {
                return null;
            }
            return new CISSubcontractorPartnershipData
                {
                    Name = subContractor.Partnership.Name,
                    UTR  = subContractor.Partnership.UTR,
                };
        }

        /// <summary>
        /// Maps the provider's four address lines to Line1 to Line4 and sets Line5 to null; a null
        /// provider address gives a null Address.
        /// </summary>
        private static Address ReadSubcontractorAddress(ISubcontractorDataProvider1 subContractor)
        {
            if(subContractor.Address == null)
            {
                return null;
            }
            return new Address
                {
                    Line1    = subContractor.Address.Line1,
                    Line2    = subContractor.Address.Line2,
                    Line3    = subContractor.Address.Line3,
                    Line4    = subContractor.Address.Line4,
                    Line5    = null,
                    PostCode = subContractor.Address.Postcode,
                };
        }

    }
}
