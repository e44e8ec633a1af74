/*
 * Turns one subcontractor's engine data into the CIS request subcontractor element. Build
 * assembles the address through AddressBuilder, a partnership block only for partnership types,
 * and a personal name only when no trading name is given. It maps the enum action and type to the
 * lowercase strings the message uses. For match requests that carry no identifiers, it swaps nulls
 * for empty strings so the identifier elements are still present.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.CISRequest;
using CISrequestSubcontractor = ESubs.Model.CISRequest.CISrequestSubcontractor;
using CISrequestSubcontractorAddress = ESubs.Model.CISRequest.CISrequestSubcontractorAddress;
using CISrequestSubcontractorName = ESubs.Model.CISRequest.CISrequestSubcontractorName;
using CISrequestSubcontractorPartnership = ESubs.Model.CISRequest.CISrequestSubcontractorPartnership;

namespace ESubs.Model
{
    public class CISRequestSubcontractorBuilder
    {
        /// <summary>
        /// subContractorData.Address is read directly, so it must not be null.
        /// </summary>
        public CISrequestSubcontractor Build(CISRequestData cisData, CISSubcontractorData subContractorData)
        {
            var subContractorAddress = new CISrequestSubcontractorAddress
                {
                    Line    = AddressBuilder.Lines(subContractorData.Address.Lines, false),
                    PostCode = AddressBuilder.PostCode(subContractorData.Address.PostCode)
                };
            //Null out the address if Line is null (no address lines, just the postcode)
            if (subContractorAddress.Line == null)
            {
                // Clearing the whole address also drops the postcode: with no usable lines, a
                // postcode-only address is not sent.
                subContractorAddress = null;
            }

            CISrequestSubcontractorPartnership partnership = null;

            // A partnership block is created for every partnership type, even when no partnership
            // data exists; Name and UTR are then both null.
            if(subContractorData.Type == SubcontractorType1.Partnership)
            {
                string partnershipName = null;
                string partnershipUTR = null;

                if (subContractorData.Partnership != null)
                {
                    partnershipName = subContractorData.Partnership.Name;

                    // For a match request, a missing partnership UTR is sent as an empty string so
                    // the element is still present; for a verify request it stays null.
                    if (subContractorData.Action == CISRequestActionType1.Match && subContractorData.Partnership.UTR == null)
                    {
                        partnershipUTR = string.Empty;
                    }
                    else
                    {
                        partnershipUTR = subContractorData.Partnership.UTR;
                    }
                }
                partnership = new CISrequestSubcontractorPartnership
                    {
                        Name = partnershipName,
                        UTR  = partnershipUTR
                    };
            }

            // Any action other than Match is sent as "verify".
            var subcontractor = new CISrequestSubcontractor
                {
                    Action             = subContractorData.Action == CISRequestActionType1.Match ? "match" : "verify",
                    Type               = GetSubContractorType(subContractorData.Type),
                    Name               = BuildName(subContractorData),
                    TradingName        = subContractorData.TradingName,
                    WorksRef           = subContractorData.WorksNumber,
                    UTR                = subContractorData.UTR,
                    CRN                = subContractorData.CRN,
                    NINO               = subContractorData.NINO,
                    Partnership        = partnership,
                    Address            = subContractorAddress,
                    Telephone          = subContractorData.Telephone
                };
            // the requirement states that the UTR can be blank
            // only IF the action is match and the type is an individual.
            // in addition, the meta data reports that it can never be blank,
            // so we'll have to send it as "" to ensure a match request.
            if (subcontractor.UTR == null && subcontractor.CRN == null && subcontractor.NINO == null &&
                subContractorData.Action == CISRequestActionType1.Match)
            {
                // Types that GetSubContractorType cannot map give a null Type and so take the UTR
                // branch along with non-partnership types.
                if(subcontractor.Type != "partnership")
                {
                    subcontractor.UTR = string.Empty;
                }
                else
                {
                    // A partnership in a match request with no identifiers gets empty CRN and
                    // NINO, and its top-level UTR stays null.
                    subcontractor.CRN = subcontractor.NINO = string.Empty;
                }
            }

            return subcontractor;
        }

        private static CISrequestSubcontractorName BuildName(CISSubcontractorData subContractorData)
        {
            // If the subcontractor has a trading name then send it and lose the personal name
            if(subContractorData.TradingName != null)
            {
                return null;
            }
            var name = new CISrequestSubcontractorName
                {
                    Fore = NameBuilder.ForeNames(subContractorData.Forenames),
                    Sur  = NameBuilder.Surname(subContractorData.Surname)
                };
            // A name is only sent if at least one part survives NameBuilder; otherwise the element
            // is omitted.
            if(name.Fore == null && name.Sur == null)
            {
                name = null;
            }
            return name;
        }

        /// <summary>
        /// Returns the lowercase message value for the four known types and null for any other enum
        /// value.
        /// </summary>
        private static string GetSubContractorType(SubcontractorType1 subcontractorType)
        {
            switch(subcontractorType)
            {
                case SubcontractorType1.Company:
                return "company";
                case SubcontractorType1.Partnership:
                return "partnership";
                case SubcontractorType1.Soletrader:
                return "soletrader";
                case SubcontractorType1.Trust:
                return "trust";
            }
            return null;
        }
    }
}
