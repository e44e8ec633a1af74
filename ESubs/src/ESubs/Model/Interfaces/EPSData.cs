/*
 * Models the data for an EPS submission. EPSData gathers optional sections for apprenticeship
 * levy, bank account, recovered statutory payments, employment allowance and de minimis state aid,
 * alongside the final-submission header and declarations. Its constructor creates only
 * FinalSubmission and Declarations, so every other section reference starts null. The class
 * comments below record the order these sections follow in the message.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class EPSData
    {
        public EPSData()
        {
            // These two sections exist on every new instance, so callers can set their flags
            // without creating them first.
            FinalSubmission = new RTIFinalSubmission();
            Declarations = new RTIDeclarations();
            ApprenticeshipLevyData = null; // Left null unless there is data, so serialisation omits the elements.
            AccountData = null;
            EmploymentAllowance = null;
        }

        public bool NoPaymentForPeriod { get; set; }
        /// <summary>
        /// Unset dates stay at DateTime.MinValue because DateTime cannot be null.
        /// </summary>
        public DateTime NoPaymentFrom { get; set; }
        public DateTime NoPaymentTo { get; set; }
        public DateTime PeriodOfInactivityFrom { get; set; }
        public DateTime PeriodOfInactivityTo { get; set; }



        public EPSApprenticeshipLevyData ApprenticeshipLevyData { get; set; }
        public EPSAccountData AccountData { get; set; }
        /// <summary>
        /// The constructor does not assign this, so like the levy and account sections it stays
        /// null until a caller supplies it.
        /// </summary>
        public EPSPaymentData PaymentData { get; set; }
        public EPSEmployerAllowanceData EmploymentAllowance { get; set; }
        public RTIFinalSubmission FinalSubmission { get; set; }
        public RTIDeclarations Declarations { get; set; }

        #region De Minimis State Aid
        /// <summary>
        /// Also starts null, because the constructor does not create it.
        /// </summary>
        public EPSDeMinimisStateAidData DeMinimisStateAidData { get; set; }
        #endregion
    }

    public class EPSPaymentData
    {
        /// <summary>
        /// Held as a short, unlike the int TaxMonth in EPSApprenticeshipLevyData.
        /// </summary>
        public short TaxMonth { get; set; }

        public double Advance { get; set; }

        public double SSPRecovered { get; set; }
        public double SMPRecovered { get; set; }
        public double OSPPRecovered { get; set; }
        public double SPPRecovered { get; set; }
        public double SAPRecovered { get; set; }

        public double ASPPRecovered { get; set; }
        public double ShPPRecovered { get; set; }
        public double SPBPRecovered { get; set; }

        public double NICCompensationOnSMP { get; set; }
        public double NICCompensationOnOSPP { get; set; }
        public double NICCompensationOnSPP { get; set; }

        public double NICCompensationOnSAP { get; set; }

        public double NICCompensationOnASPP { get; set; }
        public double NICCompensationOnShPP { get; set; }
        public double NICCompensationOnSPBP { get; set; }

        public double CISDeductionsSuffered { get; set; }
        public double NICsHoliday { get; set; }
    }

    /// <summary>
    /// EDI message structure - appears before <see cref="EPSEmployerAllowanceData"/>.
    /// </summary>
    public class EPSApprenticeshipLevyData
    {
        public double LevyDueYTD { get; set; }
        public int TaxMonth { get; set; }
        public double AnnualAllce { get; set; }
    }

    /// <summary>
    /// EDI message structure - appears after <see cref="EPSApprenticeshipLevyData"/>.
    /// </summary>
    public class EPSAccountData
    {
        public string AccountHoldersName { get; set; }
        public string AccountNumber { get; set; }
        public string SortCode { get; set; }
        public string BuildingSocRef { get; set; }
    }

    /// <summary>
    /// EDI message structure - appears after <see cref="EPSAccountData"/>.
    /// </summary>
    public class EPSEmployerAllowanceData
    {
        public bool On { get; set; }
    }

    /// <summary>
    /// EDI message structure - appears after <see cref="EPSEmployerAllowanceData"/>.
    /// </summary>
    /// <remarks>
    /// Multiple values may be set as TRUE or FALSE
    /// </remarks>
    public class EPSDeMinimisStateAidData
    {
        public bool Agri { get; set; }
        public bool FisheriesAqua { get; set; }
        public bool RoadTrans { get; set; }
        public bool Indust { get; set; }
        public bool NA { get; set; }
        /// <summary>
        /// A decimal amount, whereas the other monetary values in this file are doubles.
        /// </summary>
        public decimal Aid { get; set; }
    }
}
