/*
 * Error code strings named by the field or check they concern, covering employer and VAT details,
 * employee, P14 and NIC checks, P35 recoveries and EPS and reference checks. Constants paired by
 * _1 and _2 suffixes carry distinct codes, though NicTotalContrib1_2 pairs with NicTotalContrib_1
 * despite the differing name.
 */
namespace ESubs.Model
{
    public static class SageErrorCodes
    {
        public const string TaxDistrict = "sgc1000";
        public const string Reference_1 = "sgc1001";
        public const string Reference_2 = "sgc1002";
        public const string Email = "sgc1039";
        public const string VatReg_1 = "sgc2001";
        public const string VatReg_2 = "sgc2002";
        public const string BranchNumber_1 = "sgc2003";
        public const string BranchNumber_2 = "sgc2004";
        public const string BranchPostcode_1 = "sgc2005";
        public const string BranchPostcode_2 = "sgc2006";
        public const string EmployerName = "sgc0003";
        public const string AddressLine = "sgc0199";
        public const string NiNumberInvalid = "sgc1004";
        public const string DateOfBirthMissing = "sgc1005";
        public const string P14WorksNumber = "sgc1006";
        public const string P14Tax = "sgc1008";
        public const string P14SxPNegative = "sgc1012";
        public const string ECONInvalid = "sgc1014";
        public const string SCONInvalid = "sgc1016";
        public const string Nic1A = "sgc1018";
        public const string Nic1B = "sgc1019";
        public const string Nic1C = "sgc1020";
        public const string Nic1C_2 = "sgc1021";
        public const string NicTotalContrib_1 = "sgc1022";
        public const string NicTotalContrib1_2 = "sgc1023";
        public const string NicEEContrib = "sgc1024";
        public const string NicRange_1 = "sgc1025";
        public const string NicRange_2 = "sgc1026";
        public const string NicNonZeroEEContrib_1 = "sgc1029";
        public const string NicNonZeroEEContrib_2 = "sgc1030";
        public const string P35IncentiveTooLarge = "sgc1032";
        public const string DateOfBirthInFuture = "sgc1033";
        public const string P14Count_1 = "sgc1034";
        public const string P35SSPRecovered = "sgc1035";
        /// <summary>
        /// EPSNoPaymentDate shares sgc1035 with P35SSPRecovered, so the code string alone does not
        /// tell which of the two applies.
        /// </summary>
        public const string EPSNoPaymentDate = "sgc1035";
        public const string P35SMPRecovered = "sgc1036";
        /// <summary>
        /// AORefInvalid shares sgc1036 with P35SMPRecovered above.
        /// </summary>
        public const string AORefInvalid = "sgc1036";
        public const string P35SPPRecovered = "sgc1037";
        public const string P35SAPRecovered = "sgc1038";
        public const string P14Count_2 = "sgc1040";
        public const string DateSchemeCeased = "sgc1041";
        /// <summary>
        /// ECSLSubmitterRef carries sgc1023, the same string as NicTotalContrib1_2.
        /// </summary>
        public const string ECSLSubmitterRef = "sgc1023";
        /// <summary>
        /// SAUTRInvalid and CoTaxRefInvalid hold the same string, so they cannot be told apart by
        /// value.
        /// </summary>
        public const string SAUTRInvalid = "sgc000";
        public const string CoTaxRefInvalid = "sgc000";
    }
}
