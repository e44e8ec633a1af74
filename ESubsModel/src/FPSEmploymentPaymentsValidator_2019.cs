/*
 * Checks one employment payment block. Validate records the description and gender, then runs the
 * maternity pay, trivial commutation uniqueness, benefit count and disguised remuneration checks,
 * in that order, on the same payment. Each check adds at most one error to the shared results, and
 * a null payment adds none.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;
using System;
using System.Linq;

namespace ESubs.Model
{
    public class FPSEmploymentPaymentsValidator_2019 : IFPSEmploymentPaymentsValidator
    {
        private string _employeeDescription;
        private FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender _gender;

        public void Validate(FPS.FullPaymentSubmissionEmployeeEmploymentPayment payment, IValidationResults validationResults, string employeeDescription, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender)
        {
            // Stored before the null check, so the fields are updated even when the payment is
            // null.
            _employeeDescription = employeeDescription;
            _gender = gender;

            if (payment != null)
            {
                ValidateSMP(payment, validationResults);
                ValidateTrivialCommutationPaymentsUnique(payment, validationResults);
                ValidateBenefits(payment, validationResults);
                ValidateDRincome(payment, validationResults);
            }
        }

        private void ValidateTrivialCommutationPaymentsUnique(FPS.FullPaymentSubmissionEmployeeEmploymentPayment payment, IValidationResults validationResults)
        {
            if (payment.TrivialCommutationPayment != null)
            {
                // Every value of the payment type enum is counted against the array. The loop
                // stops at the first type found more than once, so several repeated types still
                // give one error. Example: types A, A, B give one error.
                foreach (var tcPaymentType in Enum.GetValues(typeof(FPS.FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType)))
                {
                    if (payment.TrivialCommutationPayment.Count(p => p.type == ((FPS.FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType)tcPaymentType)) > 1)
                    {
                        validationResults.AddError("The trivial commutation payment type should be unique within each payment.", _employeeDescription);
                        break;
                    }
                }
            }
        }

        private void ValidateSMP(FPS.FullPaymentSubmissionEmployeeEmploymentPayment payment, IValidationResults validationResults)
        {
            // Any gender value other than Female rejects a specified maternity pay year-to-date
            // entry, whatever its amount.
            if ((payment.SMPYTDSpecified) && (this._gender != FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender.Female))
            {
                validationResults.AddError("There is an entry in Statutory Maternity Pay. This can only be present if an employee is female.", _employeeDescription);
            }
        }

        private void ValidateBenefits(FPS.FullPaymentSubmissionEmployeeEmploymentPayment payment, IValidationResults validationResults)
        {
            if (payment.Benefits != null)
            {
                var maxCarCount = 15;
                // The limit is compared with the length of the whole Benefits array: 15 entries
                // pass, 16 give one error.
                if (payment.Benefits.Length > maxCarCount)
                {
                    validationResults.AddError(string.Format("No more than {0} cars can be submitted per employment.", maxCarCount), _employeeDescription);
                }
            }
        }

        private void ValidateDRincome(FPS.FullPaymentSubmissionEmployeeEmploymentPayment payment, IValidationResults validationResults)
        {
            // The amount goes through MonetaryCalculator.ToNearestPenny before the positive test.
            // A result of zero or less skips the date check entirely.
            if (MonetaryCalculator.ToNearestPenny(payment.DRincome) > 0.00M)
            {
                // The test compares today's date without the time, so the cutoff day itself is
                // allowed.
                if (DateCalculator.Now.Date < new DateTime(2019, 3, 6))
                {
                    validationResults.AddError("Disguised Remuneration Income must not be submitted before 6th March 2019.", _employeeDescription);
                }
            }
        }
    }
}
