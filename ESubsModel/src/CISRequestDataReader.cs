/*
 * Builds a CISRequestData object from an ICISRequestDataProvider1, holding the contractor
 * references, one CISSubcontractorData per position of the provider's iterator, and the
 * declaration and response handler taken over unchanged. ReadData creates the result and fills it
 * through the private readers only when a provider was given. Each subcontractor is read from the
 * provider's properties after the iterator moves, so those properties must follow the iterator's
 * current position. Most strings go through SetEmptyToNull, while address lines are copied as they
 * are.
 */
namespace ESubs.Model
{
  using Interfaces;

  public class CISRequestDataReader : DataReader<CISRequestData>
  {
    private readonly ICISRequestDataProvider1 _provider1;

    public CISRequestDataReader(ICISRequestDataProvider1 provider1)
    {
      _provider1 = provider1;
    }

    public override CISRequestData ReadData()
    {
      // Contractor is always created, so callers get a non-null Contractor with unset fields when
      // the provider is null.
      var data = new CISRequestData {Contractor = new CISContractorData()};

      if (_provider1 != null)
      {
        ReadContractorData(data.Contractor);
        ReadSubContractorData(data);
        data.Declaration = _provider1.Declaration;
        data.ResponseHandler = _provider1.ResponseHandler;
      }

      return data;
    }

    private void ReadContractorData(CISContractorData contractor)
    {
      contractor.AccountsOfficeRef = SetEmptyToNull(_provider1.Contractor.AccountsOfficeRef);
      contractor.UTR = SetEmptyToNull(_provider1.Contractor.UTR);
    }

    private void ReadSubContractorData(CISRequestData data)
    {
      // When MoveFirst returns false, no subcontractors are added. Otherwise the first item is
      // read before MoveNext is ever called, so an iterator with three items yields three entries
      // in iterator order.
      if (_provider1.Iterator.MoveFirst())
      {
        // Read the first item
        data.Subcontractors.Add(ReadSubcontractorData(_provider1));

        while (_provider1.Iterator.MoveNext())
        {
          data.Subcontractors.Add(ReadSubcontractorData(_provider1));
        }
      }
    }

    private static CISSubcontractorData ReadSubcontractorData(ICISRequestDataProvider1 contractor)
    {
      // Action comes from the provider itself, while every other field comes from its
      // Subcontractor object at the current position.
      var subContractor = contractor.Subcontractor;

      return new CISSubcontractorData
      {
        Action = contractor.Action,
        Type = subContractor.Type,
        Address = ReadSubcontractorAddress(subContractor),
        CRN = SetEmptyToNull(subContractor.CRN),
        Forenames = SetEmptyToNull(subContractor.Forenames),
        NINO = SetEmptyToNull(subContractor.NINO),
        Partnership = ReadSubcontractorPartnership(subContractor),
        Surname = SetEmptyToNull(subContractor.Surname),
        Telephone = SetEmptyToNull(subContractor.Telephone),
        Title = SetEmptyToNull(subContractor.Title),
        TradingName = SetEmptyToNull(subContractor.TradingName),
        UTR = SetEmptyToNull(subContractor.UTR),
        WorksNumber = SetEmptyToNull(subContractor.WorksNumber)
      };
    }

    private static CISSubcontractorPartnershipData ReadSubcontractorPartnership(ISubcontractorDataProvider1 subContractor)
    {
      if (subContractor.Partnership == null) return null;

      return new CISSubcontractorPartnershipData
               {
                 Name = SetEmptyToNull(subContractor.Partnership.Name),
                 UTR = SetEmptyToNull(subContractor.Partnership.UTR),
               };
    }

    private static Address ReadSubcontractorAddress(ISubcontractorDataProvider1 subContractor)
    {
      if (subContractor.Address == null) return null;

      return new Address
      {
        Line1 = subContractor.Address.Line1,
        Line2 = subContractor.Address.Line2,
        Line3 = subContractor.Address.Line3,
        Line4 = subContractor.Address.Line4,
        Line5 = null,
        PostCode = subContractor.Address.Postcode
      };
    }
  }
}
