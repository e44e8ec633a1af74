/*
 * Converts one CISSubcontractorData into a subcontractor entry of the CIS return. Build combines
 * the name rule shared with the request builder, identifier clean-up and UTR selection with
 * monetary fields. These fields are cleared for nil returns and formatted through
 * MonetaryCalculator otherwise.
 */
using ESubs.Model.CISReturn;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class CISReturnSubcontractorBuilder
    {
        public CISreturnSubcontractor Build(CISReturnData cisData, CISSubcontractorData subContractorData)
        {
            return new CISreturnSubcontractor
                {
                    Name               = BuildName(subContractorData),
                    UnmatchedRate      = subContractorData.UnmatchedRate == YesNoNAType1.Yes ? "yes" : null,
                    TradingName        = subContractorData.TradingName,
                    UTR                = GetUTR(subContractorData),
                    CRN                = string.IsNullOrEmpty(subContractorData.CRN) ? null : subContractorData.CRN,
                    NINO               = subContractorData.NINO,
                    VerificationNumber = string.IsNullOrEmpty(subContractorData.VerificationNumber) ? null : subContractorData.VerificationNumber,
                    TotalPayments      = GetTotalPayments(cisData, subContractorData),
                    CostOfMaterials    = GetCostOfMaterials(cisData, subContractorData),
                    TotalDeducted      = GetTotalDeducted(cisData, subContractorData)
                };
        }

        /// <summary>
        /// Returns the UTR when one is given. Without a UTR, it returns an empty string, so the
        /// element is still present, unless the unmatched rate applies, in which case it returns
        /// null.
        /// </summary>
        private string GetUTR(CISSubcontractorData subContractorData)
        {
            if (!string.IsNullOrEmpty(subContractorData.UTR))
            {
                return subContractorData.UTR;
            }
            if (subContractorData.UnmatchedRate != YesNoNAType1.Yes)
            {
                return string.Empty;
            }
            return null;
        }

        private static string GetTotalPayments(CISReturnData cisData, CISSubcontractorData subContractorData)
        {
            if(cisData.NilReturnDeclaration != YesNoNAType1.Yes)
            {
                // The fractional part is dropped before formatting, so 1234.99 is reported as 1234
                // whole pounds.
                return MonetaryCalculator.ToNearestPennyString(System.Math.Truncate(subContractorData.TotalPayments));
            }
            return null;
        }

        private static string GetCostOfMaterials(CISReturnData cisData, CISSubcontractorData subContractorData)
        {
            if (cisData.NilReturnDeclaration != YesNoNAType1.Yes)
            {
                // Also dropped to whole pounds before formatting, in the same way as total
                // payments.
                return MonetaryCalculator.ToNearestPennyString(System.Math.Truncate(subContractorData.CostOfMaterials));
            }
            return null;
        }

        private static string GetTotalDeducted(CISReturnData cisData, CISSubcontractorData subContractorData)
        {
            if (cisData.NilReturnDeclaration != YesNoNAType1.Yes)
            {
                // TotalDeducted is formatted without truncation, so pence are kept.
                return MonetaryCalculator.ToNearestPennyString(subContractorData.TotalDeducted);
            }
            return null;
        }

        /// <summary>
        /// Works the same way as BuildName in CISRequestSubcontractorBuilder: a trading name
        /// suppresses the personal name, and a name with both parts null is omitted.
        /// </summary>
        private static CISreturnSubcontractorName BuildName(CISSubcontractorData subContractorData)
        {
            // If the subcontractor has a trading name then send it and lose the personal name
            if (subContractorData.TradingName != null)
            {
                return null;
            }
            var name = new CISreturnSubcontractorName
            {
                Fore = NameBuilder.ForeNames(subContractorData.Forenames),
                Sur = NameBuilder.Surname(subContractorData.Surname)
            };
            if (name.Fore == null && name.Sur == null)
            {
                name = null;
            }
            return name;
        }

    }
}
