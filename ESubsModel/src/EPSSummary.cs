/*
 * A settable property bag of EPS summary figures implementing IEPSSummary; it holds no logic.
 */
namespace ESubs.Model
{
    public class EPSSummary : IEPSSummary
    {
        /// <summary>
        /// TaxMonth is an int while every amount is a double, unlike the string amounts the loaders
        /// store in log details.
        /// </summary>
        public int TaxMonth { get; set; }
        public double SMPRecovered { get; set; }
        public double SPPRecovered { get; set; }
        public double SAPRecovered { get; set; }
        public double ShPPRecovered { get; set; }
        public double SPBPRecovered { get; set; }
        public double NICCompensationOnSMP { get; set; }
        public double NICCompensationOnSPP { get; set; }
        public double NICCompensationOnSAP { get; set; }
        public double NICCompensationOnShPP { get; set; }
        public double NICCompensationOnSPBP { get; set; }
        public double CISDeductionsSuffered { get; set; }
        public double NICsHoliday { get; set; }
    }
}
