/*
 * Loads 2013 pilot-year full payment submissions, which arrive inside an RTI envelope.
 * InternalLoad passes straight to LoadPilotYear. LoadPilotYear deserializes the first body
 * element, takes the RTI item only if it is an RTIFullPaymentSubmission, and builds one
 * FPSEmployeeLogDetails per employee. Dates, irregular flag and BACS hash come from the first
 * employment and liabilities from all employments. No late reason is recorded.
 */
using System;
using ESubs.Model.Interfaces;
using FPS;
using RTI;

namespace ESubs.Model
{
    public class FPSFileLoader_2013 : SubmissionFileLoader<FPSLogDetails>
    {
        public FPSFileLoader_2013() : base(Xml.FPSSchemaData2013)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, FPSLogDetails logDetails)
        {
            LoadPilotYear(message, logDetails);
        }

        private void LoadPilotYear(GovTalkMessage message, FPSLogDetails logDetails)
        {
            RTI.IRenvelope.InsertUnversionedNamespace(message);
            RTI.IRenvelope xmlEnvelope = XmlUtilities.FromXmlElement<RTI.IRenvelope>(message.Body.Any[0]);

            // The as-cast yields null for any other kind of RTI item, in which case nothing is
            // loaded.
            RTIFullPaymentSubmission pilotFPS = xmlEnvelope.RTI.Item as RTIFullPaymentSubmission;

            if (pilotFPS != null)
            {
                if (pilotFPS.Items != null)
                {
                    // Employees must already exist and hold no more than Items.Length entries, or
                    // setting Capacity throws.
                    logDetails.Employees.Capacity = pilotFPS.Items.Length;
                    foreach (RTIFullPaymentSubmissionEmployee employee in pilotFPS.Items)
                    {
                        RTIFullPaymentSubmissionEmployeeEmployeeDetails details = employee.EmployeeDetails;
                        IFPSEmployeeLogDetails employeeLogDetails = new FPSEmployeeLogDetails()
                        {
                            Forenames = NameBuilder.ForeNames(details.Name.Fore),
                            Surname = details.Name.Sur,
                            NINumber = details.NINO,
                            StartDate = BuildStartDate(employee),
                            LeaveDate = BuildLeaveDate(employee),
                            Irregular = BuildIrregular(employee),
                            BacsHash = BuildBacsHash(employee),
                            PAYELiability = BuildPAYELiability(employee.Employment),
                            NICLiability = BuildNICLiability(employee.Employment)
                        };
                        logDetails.Employees.Add(employeeLogDetails);
                    }
                }
            }
        }

        /// <summary>
        /// Sums TotalEmpNIC and EmpeeContribns over every NI letter of every employment. Each
        /// employment must carry a NIlettersAndValues array, since none is skipped.
        /// </summary>
        private string BuildNICLiability(RTIFullPaymentSubmissionEmployeeEmployment[] employments)
        {
            decimal nicLiability = 0.0M;

            foreach (RTIFullPaymentSubmissionEmployeeEmployment employment in employments)
            {
                foreach (RTIFullPaymentSubmissionEmployeeEmploymentNIlettersAndValues letterValue in employment.NIlettersAndValues)
                {
                    nicLiability += letterValue.TotalEmpNIC + letterValue.EmpeeContribns;
                }
            }

            // Converted to double before rounding to nearest penny text; for example, a single
            // letter of 60.10 and 40.05 gives 100.15.
            return MonetaryCalculator.ToNearestPennyString(System.Convert.ToDouble(nicLiability));
        }

        private string BuildPAYELiability(RTIFullPaymentSubmissionEmployeeEmployment[] employments)
        {
            decimal payeLiability = 0.0M;

            foreach (RTIFullPaymentSubmissionEmployeeEmployment employment in employments)
            {
                // Both amounts are added unconditionally; for example, tax 250.00 with student
                // loan 20.00 adds 270.00.
                payeLiability += employment.Payment.TaxDeductedOrRefunded + employment.Payment.StudentLoanRecovered;
            }

            return MonetaryCalculator.ToNearestPennyString(System.Convert.ToDouble(payeLiability));
        }

        /// <summary>
        /// The first employment's BacsHashCode, or null when there is no employment or no Payment.
        /// </summary>
        private string BuildBacsHash(RTIFullPaymentSubmissionEmployee employee)
        {
            RTIFullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            if (employment != null && employment.Payment != null)
            {
                return employment.Payment.BacsHashCode;
            }

            return null;
        }

        /// <summary>
        /// True only when the first employment has IrrEmpSpecified set and IrrEmp equal to
        /// RTI_YesType.Item1.
        /// </summary>
        private bool BuildIrregular(RTIFullPaymentSubmissionEmployee employee)
        {
            RTIFullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);
            return employment != null 
                && (employment.IrrEmp == RTI_YesType.Item1 
                && employment.IrrEmpSpecified);
        }

        private string BuildStartDate(RTIFullPaymentSubmissionEmployee employee)
        {
            RTIFullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            // A Starter whose date is not specified yields null, as does a missing first
            // employment.
            if (employment != null && employment.Starter != null && employment.Starter.StartDateSpecified)
            {
                return GetDate(employment.Starter.StartDate);
            }

            return null;
        }

        private string BuildLeaveDate(RTIFullPaymentSubmissionEmployee employee)
        {
            RTIFullPaymentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            // Presence is judged by LeavingDateSpecified, not by the LeavingDate value.
            if (employment != null && employment.LeavingDateSpecified)
            {
                return GetDate(employment.LeavingDate);
            }

            return null;
        }

        /// <summary>
        /// Index 0 of Employment, or null when the array is null or empty.
        /// </summary>
        private RTIFullPaymentSubmissionEmployeeEmployment MainEmployment(RTIFullPaymentSubmissionEmployee employee)
        {
            return (employee.Employment != null && employee.Employment.Length > 0 ? employee.Employment[0] : null);
        }
    }
}
