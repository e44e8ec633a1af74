/*
 * Shows the details of a logged EPS submission. SetInternalData, called by the base SetData after
 * the company and date are stored, copies each section of the log details into a property. Each
 * display property reads one field from a section on every access, falling back to "N/A" when that
 * section is null. Indicator properties fall back to false instead. The nil-payment properties
 * convert calendar dates to tax-month numbers through GetTaxMonthString. No change notification is
 * raised here, so a view bound before a later SetData call keeps showing the earlier values.
 */
using System;
using System.Text;
using System.Linq;
using ESubs.Model.Interfaces;


namespace ESubs.ViewModel
{
    public class SubmissionLogEPSDetailsViewModel : SubmissionLogMoreDetailsViewModel
    {
        #region Protected methods

        protected override void SetInternalData(ILogDetails logDetails)
        {
            // The direct cast throws InvalidCastException for details of another type. Casting
            // null yields null, so a null argument skips the block and leaves every section as
            // previously set.
            var epsLogDetails = (EPSLogDetails)logDetails;
            if (epsLogDetails != null)
            {
                NilPayments              = epsLogDetails.NilPayments;
                EmploymentAllowanceIndicator    = epsLogDetails.EmploymentAllowance;
                AmountsRecovered         = epsLogDetails.RecoverableAmounts;
                Declarations             = epsLogDetails.QuestionsAndDeclarations;
                RelatedTaxYear           = epsLogDetails.RelatedTaxYear;
                ApprenticeshipLevy       = epsLogDetails.ApprenticeshipLevy;
                // A null FinalSubmission clears any value that is already stored, so calling
                // SetData again does not keep the earlier final-submission details.
                if(epsLogDetails.FinalSubmission != null)
                {
                    FinalSubmission = epsLogDetails.FinalSubmission;
                }
                else
                {
                    FinalSubmission = null;
                }
                StateAidData             = epsLogDetails.StateAidData;
            }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Sections hold null until SetData supplies details that contain them, which is what the
        /// null checks below rely on.
        /// </summary>
        public string RelatedTaxYear { get; private set; }
        public EPSNilPaymentsLogDetails NilPayments { get; private set; }
        public EPSEmploymentAllowanceIndicator EmploymentAllowanceIndicator { get; private set; }
        public EPSRecoverableAmountsYTDLogDetails AmountsRecovered { get; private set; }
        public EPSApprenticeshipLevyLogDetails ApprenticeshipLevy { get; private set; }
        public EPSQuestionsAndDeclarationsLogDetails Declarations { get; private set; }
        public EPSFinalSubmissionLogDetails FinalSubmission { get; private set; }
        public EPSDeMinimisStateAidData StateAidData { get; private set; }

        public string NoPaymentTaxMonthFrom
        {
            get 
            {
                // Each nil-payment bound shows as a tax month number. It shows "N/A" when there is
                // no nil-payments section or when the date is not after 31 December 1899.
                return NilPayments != null ? GetTaxMonthString(NilPayments.NoPaymentDateFrom) : NotApplicable;
            }
        }

        public string NoPaymentTaxMonthTo
        {
            get
            {
                return NilPayments != null ? GetTaxMonthString(NilPayments.NoPaymentDateTo) : NotApplicable;
            }
        }

        public string PeriodInactivityTaxMonthFrom
        {
            get
            {
                return NilPayments != null ? GetTaxMonthString(NilPayments.PeriodInactivityFrom) : NotApplicable;
            }
        }

        public string PeriodInactivityTaxMonthTo
        {
            get
            {
                return NilPayments != null ? GetTaxMonthString(NilPayments.PeriodInactivityTo) : NotApplicable;
            }
        }


        public bool EmpAllowanceIndicator
        {
            get
            {
                // This is false both when there is no allowance section and when the section is
                // present but off.
                return EmploymentAllowanceIndicator != null && EmploymentAllowanceIndicator.On;
            }
        }

        public bool StateAidNAIndicator
        {
            get
            {
                // Each State Aid flag is false when no State Aid data was logged, so absent data
                // and an unset flag look the same.
                return StateAidData != null ? StateAidData.NA : false;
            }
        }

        public bool StateAidAgriIndicator
        {
            get
            {
                return StateAidData != null ? StateAidData.Agri : false;
            }
        }

        public bool StateAidFisheriesAquaIndicator
        {
            get
            {
                return StateAidData != null ? StateAidData.FisheriesAqua : false;
            }
        }

        public bool StateAidIndustIndicator
        {
            get
            {
                return StateAidData != null ? StateAidData.Indust : false;
            }
        }

        public bool StateAidRoadTransIndicator
        {
            get
            {
                return StateAidData != null ? StateAidData.RoadTrans : false;
            }
        }

        public string SMPRecovered
        {
            get
            {
                // Recovered amounts and NIC compensation values are passed through as the logged
                // strings. Only a missing section becomes "N/A"; an empty string stays empty.
                return AmountsRecovered != null ? AmountsRecovered.SMPRecovered : NotApplicable;
            }
        }

        public string OSPPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.OSPPRecovered : NotApplicable;
            }
        }

        public string SPPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.SPPRecovered : NotApplicable;
            }
        }

        public string ASPPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.ASPPRecovered : NotApplicable;
            }
        }

        public string ShPPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.ShPPRecovered : NotApplicable;
            }
        }

        public string SAPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.SAPRecovered : NotApplicable;
            }
        }

        public string SPBPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.SPBPRecovered : NotApplicable;
            }
        }

        public string SSPRecovered
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.SSPRecovered : NotApplicable;
            }
        }

        public string NicCompSMP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationSMP : NotApplicable;
            }
        }

        public string NicCompOSPP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationOSPP : NotApplicable;
            }
        }

        public string NicCompSPP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationSPP : NotApplicable;
            }
        }

        public string NicCompASPP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationASPP : NotApplicable;
            }
        }

        public string NicCompShPP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationShPP : NotApplicable;
            }
        }

        public string NicCompSAP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationSAP : NotApplicable;
            }
        }

        public string NicCompSPBP
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicCompensationSPBP : NotApplicable;
            }
        }

        public string Advance
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.Advance : NotApplicable;
            }
        }

        public string CisDeductions
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.CISDeductionsSuffered : NotApplicable;
            }
        }

        public string NicHoliday
        {
            get
            {
                return AmountsRecovered != null ? AmountsRecovered.NicsHoliday : NotApplicable;
            }
        }

        public string ApprenticeshipLevyTaxMonth
        {
            get
            {
                // Apprenticeship levy values follow the same rule, showing "N/A" only when the
                // levy section is missing.
                return ApprenticeshipLevy != null ? ApprenticeshipLevy.TaxMonth : NotApplicable;
            }
        }

        public string ApprenticeshipLevyYTD
        {
            get
            {
                return ApprenticeshipLevy != null ? ApprenticeshipLevy.YTD : NotApplicable;
            }
        }

        public string ApprenticeshipLevyAnnualAllowance
        {
            get
            {
                return ApprenticeshipLevy != null ? ApprenticeshipLevy.AnnualAllowance : NotApplicable;
            }
        }

        public string FreeOfTaxPayments
        {
            get
            {
                // Declaration answers go through Converter.Convert for display, and only a missing
                // declarations section gives "N/A".
                return Declarations != null ? Converter.Convert(Declarations.FreeOfTaxPmtsToEmployee) : NotApplicable;
            }
        }

        public string ExpensesByOthers
        {
            get
            {
                return Declarations != null ? Converter.Convert(Declarations.ExpensesVouchersOrBenefits) : NotApplicable;
            }
        }

        public string WorkOutsideUK
        {
            get
            {
                return Declarations != null ? Converter.Convert(Declarations.WorkedOutsideUK) : NotApplicable;
            }
        }

        public string PaymentToOthers
        {
            get
            {
                return Declarations != null ? Converter.Convert(Declarations.PayToSomeoneElse) : NotApplicable;
            }
        }

        public string ServiceCompany
        {
            get
            {
                return Declarations != null ? Converter.Convert(Declarations.ServiceCompany) : NotApplicable;
            }
        }

        public string P11DFormsDue
        {
            get
            {
                return Declarations != null ? Converter.Convert(Declarations.P11DFormsDue) : NotApplicable;
            }
        }

        public string BecauseSchemeCeased
        {
            get
            {
                // Final-submission answers are converted the same way and read "N/A" whenever no
                // final-submission section is stored.
                return FinalSubmission != null ? Converter.Convert(FinalSubmission.BecauseSchemeCeased) : NotApplicable;
            }
        }

        public string DateSchemeCeased
        {
            get
            {
                if(FinalSubmission != null)
                {
                    // Unlike the other final-submission fields, a null or empty date also shows as
                    // "N/A" rather than as blank text.
                    return string.IsNullOrEmpty(FinalSubmission.DateSchemeCeased) 
                        ? NotApplicable : FinalSubmission.DateSchemeCeased;
                }
                else
                {
                    return NotApplicable;
                }
            }
        }

        public string FinalSubmissionForYear
        {
            get
            {
                return FinalSubmission != null ? Converter.Convert(FinalSubmission.ForYear) : NotApplicable;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Converts a date to its tax month, where month 1 runs from 6 April to 5 May and month 12
        /// from 6 March to 5 April.
        /// </summary>
        private string GetTaxMonthString(DateTime date)
        {
            // Dates on or before 31 December 1899, including DateTime.MinValue, count as unset and
            // return "N/A".
            var dateValue = new DateTime(1899, 12, 31);
            if (date > dateValue)
            {
                // For 20 June: 6 - 3 = 3, and the day is not before the 6th, so the result is tax
                // month 3.
                var taxMonthDate = date.Month - 3; //Calculate Tax Month from Month

                // Days 1 to 5 still belong to the previous tax month, so 5 May gives 5 - 3 - 1 =
                // 1.
                if(date.Day < 6 )
                {
                    taxMonthDate--;
                }

                // Dates from January to 5 April fall below 1 and wrap. For example, 10 January
                // gives 1 - 3 = -2, plus 12 is 10, and 5 April gives 0, plus 12 is 12.
                if (taxMonthDate < 1)
                {
                    taxMonthDate += 12;
                }

                // The month number is returned as plain text, such as "10", with no padding.
                return taxMonthDate.ToString();
            }
            return NotApplicable;
        }
        #endregion
    }
}
