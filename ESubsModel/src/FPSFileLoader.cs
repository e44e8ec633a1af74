/*
 * Shared full payment submission loading, parameterized by the schema data each derived class
 * passes to the base constructor. InternalLoad deserializes the first body element into an
 * IRenvelope and builds one FPSEmployeeLogDetails for each employee item of a present
 * FullPaymentSubmission. Dates, irregular flag, BACS hash and late reason come from the first
 * employment through MainEmployment. PAYE and NIC liabilities are summed over every employment and
 * rounded to a penny string. T only sets the type of the log details being filled; the
 * per-employee entries are always FPSEmployeeLogDetails.
 */
using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
    public abstract class FPSFileLoader<T> : SubmissionFileLoader<T> where T : FPSLogDetails, new()
    {
        protected FPSFileLoader( SchemaData schemaData ) : base(schemaData)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, T logDetails)
        {
            IRenvelope.InsertUnversionedNamespace(message);

            IRenvelope xmlEnvelope = XmlUtilities.FromXmlElement<IRenvelope>(message.Body.Any[0]);

            FullPaymentSubmission fps = xmlEnvelope.FullPaymentSubmission;

            if (fps != null)
            {
                if (fps.Items != null)
                {
                    // Employees must already exist. Its capacity is presized to the item count,
                    // and setting it below the list's current Count would throw.
                    logDetails.Employees.Capacity = fps.Items.Length;
                    foreach (FullPaymentSubmissionEmployee employee in fps.Items)
                    {
                        FullPaymentSubmissionEmployeeEmployeeDetails details = employee.EmployeeDetails;
                        IFPSEmployeeLogDetails employeeLogDetails = new FPSEmployeeLogDetails()
                        {
                            Forenames = NameBuilder.ForeNames(details.Name.Fore),
                            Surname = details.Name.Sur,
                            NINumber = details.NINO,
                            StartDate = BuildStartDate(employee),
                            LeaveDate = BuildLeaveDate(employee),
                            Irregular = BuildIrregular(employee),
                            BacsHash = BuildBacsHash(employee),
                            LateReason = BuildLateReason(employee),
                            PAYELiability = BuildPAYELiability(employee.Employment),
                            NICLiability = BuildNICLiability(employee.Employment)
                        };
                        logDetails.Employees.Add(employeeLogDetails);
                    }
                }
            }
        }
        
        private string BuildNICLiability(FullPaymentSubmissionEmployeeEmployment[] employments)
        {
            decimal nicLiability = 0.0M;

            foreach (FullPaymentSubmissionEmployeeEmployment employment in employments)
            {
                // Employments without NI letters contribute nothing instead of failing.
                if(employment.NIlettersAndValues != null)
                {
                    foreach(FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues letterValue in employment.NIlettersAndValues)
                    {
                        // Uses the in-period values; for example, 80.00 employer and 50.00
                        // employee contributions add 130.00.
                        nicLiability += letterValue.TotalEmpNICInPd + letterValue.EmpeeContribnsInPd;
                    }
                }
            }

            // The decimal total is converted to double before rounding to the nearest penny text.
            return MonetaryCalculator.ToNearestPennyString(System.Convert.ToDouble(nicLiability));
        }

        private string BuildPAYELiability(FullPaymentSubmissionEmployeeEmployment[] employments)
        {
            decimal payeLiability = 0.0M;

            foreach (FullPaymentSubmissionEmployeeEmployment employment in employments)
            {
                // TaxDeductedOrRefunded is always added. The student loan counts only when the
                // nullable has a value, and the postgraduate loan only when
                // PostgradLoanRecoveredSpecified is set. For example, tax 100.00, no student loan
                // and postgraduate 15.00 give 115.00.
                payeLiability += employment.Payment.TaxDeductedOrRefunded;
                if (employment.Payment.StudentLoanRecovered != null)
                {
                    payeLiability += employment.Payment.StudentLoanRecovered.Value;
                }
                if (employment.Payment.PostgradLoanRecoveredSpecified)
                {
                    payeLiability += employment.Payment.PostgradLoanRecovered;
                }
            }

            return MonetaryCalculator.ToNearestPennyString(System.Convert.ToDouble(payeLiability));
        }

        /// <summary>
        /// Null when there is no first employment or it has no Payment.
        /// </summary>
        private string BuildBacsHash(FullPaymentSubmissionEmployee employee)
        {
            FullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            if (employment != null && employment.Payment != null)
            {
                return employment.Payment.BacsHashCode;
            }

            return null;
        }

        /// <summary>
        /// True only when the first employment has IrrEmpSpecified set and IrrEmp equal to Item1.
        /// </summary>
        private bool BuildIrregular(FullPaymentSubmissionEmployee employee)
        {
            FullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);
            return employment != null 
                && (employment.IrrEmp == FullPaymentSubmission_YesType.Item1 
                && employment.IrrEmpSpecified);
        }

        private string BuildStartDate(FullPaymentSubmissionEmployee employee)
        {
            FullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            // Needs StartDateSpecified as well as a Starter element; otherwise the result is null.
            if (employment != null && employment.Starter != null && employment.Starter.StartDateSpecified)
            {
                return GetDate(employment.Starter.StartDate);
            }

            return null;
        }

        private string BuildLeaveDate(FullPaymentSubmissionEmployee employee)
        {
            FullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            if (employment != null && employment.LeavingDateSpecified)
            {
                return GetDate(employment.LeavingDate);            
            }

            return null;
        }

        private string BuildLateReason(FullPaymentSubmissionEmployee employee)
        {
            FullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            // The late reason's ToString text, or null when there is no Payment or
            // LateReasonSpecified is false.
            if (employment != null && employment.Payment != null && employment.Payment.LateReasonSpecified)
            {
                return employment.Payment.LateReason.ToString();
            }

            return null;
        }

        /// <summary>
        /// First element of Employment, or null when the array is null or empty; the
        /// single-employment builders ignore any later employments.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmployment MainEmployment(FullPaymentSubmissionEmployee employee)
        {
            return (employee.Employment != null && employee.Employment.Length > 0 ? employee.Employment[0] : null);
        }
    }
}
