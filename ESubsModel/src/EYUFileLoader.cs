/*
 * Builds per-employee log entries from an earlier year update. The first body element is
 * deserialized into an IRenvelope. For each employee item, names and NI number come from the
 * employee details and start and leave dates from the first employment only. PAYE and NIC
 * liabilities are summed over all employments and rounded to a penny string.
 */
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
    public class EYUFileLoader : SubmissionFileLoader<EYULogDetails>
    {
        public EYUFileLoader() : base(Xml.EYUSchemaData2014)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EYULogDetails logDetails)
        {
            IRenvelope.InsertUnversionedNamespace(message);

            IRenvelope xmlEnvelope = XmlUtilities.FromXmlElement<IRenvelope>(message.Body.Any[0]);

            EarlierYearUpdate eyu = xmlEnvelope.EarlierYearUpdate;

            if (eyu != null)
            {
                if( eyu.Items != null )
                {
                    // Employees must already be a list here. Setting Capacity below its current
                    // Count would throw, so the list is expected to hold no more than Items.Length
                    // entries.
                    logDetails.Employees.Capacity = eyu.Items.Length;
                    foreach( EarlierYearUpdateEmployee employee in eyu.Items )
                    {
                        EarlierYearUpdateEmployeeEmployeeDetails details = employee.EmployeeDetails;
                        EYUEmployeeLogDetails employeeLogDetails = new EYUEmployeeLogDetails()
                        {
                            Forenames = NameBuilder.ForeNames( details.Name.Fore ),
                            Surname = details.Name.Sur,
                            NINumber = details.NINO,
                            StartDate = BuildStartDate(employee),
                            LeaveDate = BuildLeaveDate(employee),
                        };
                        // The liabilities use the whole Employment array, unlike the dates, so
                        // that array must be non-null for these calls.
                        employeeLogDetails.PAYELiability = BuildPAYELiability(employee.Employment);
                        employeeLogDetails.NICLiability = BuildNICLiability(employee.Employment);
                        logDetails.Employees.Add(employeeLogDetails);
                    }
                }
            }
        }

        private string BuildStartDate(EarlierYearUpdateEmployee employee)
        {
            EarlierYearUpdateEmployeeEmployment employment = MainEmployment(employee);

            // A Starter element whose date is not specified also yields null.
            if (employment != null && employment.Starter != null && employment.Starter.StartDateSpecified)
            {
                return GetDate(employment.Starter.StartDate);
            }

            return null;
        }

        private string BuildLeaveDate(EarlierYearUpdateEmployee employee)
        {
            EarlierYearUpdateEmployeeEmployment employment = MainEmployment(employee);

            // Presence is judged by LeavingDateSpecified, not by LeavingDate.
            if (employment != null && employment.LeavingDateSpecified)
            {
                return GetDate(employment.LeavingDate);
            }

            return null;
        }

        private EarlierYearUpdateEmployeeEmployment MainEmployment(EarlierYearUpdateEmployee employee)
        {
            return (employee.Employment != null && employee.Employment.Length > 0 ? employee.Employment[0] : null);
        }

        /// <summary>
        /// Adds TotalEmpNIC and EmpeeContribns for every NI letter of every employment, so each
        /// employment needs a NIlettersAndValues array. For example, letters with 120.50 + 45.25
        /// and 10.00 + 2.00 give 177.75.
        /// </summary>
        private string BuildNICLiability(EarlierYearUpdateEmployeeEmployment[] employments)
        {
            decimal nicLiability = 0.0M;

            foreach (EarlierYearUpdateEmployeeEmployment employment in employments)
            {
                foreach (EarlierYearUpdateEmployeeEmploymentNIlettersAndValues letterValue in employment.NIlettersAndValues)
                {
                    nicLiability += letterValue.TotalEmpNIC + letterValue.EmpeeContribns;
                }
            }

            // The decimal total passes through double before ToNearestPennyString formats it.
            return MonetaryCalculator.ToNearestPennyString(System.Convert.ToDouble(nicLiability));
        }

        /// <summary>
        /// Tax plus student and postgraduate loans recovered, summed over all employments; each
        /// Payment must be present.
        /// </summary>
        private string BuildPAYELiability(EarlierYearUpdateEmployeeEmployment[] employments)
        {
            decimal payeLiability = 0.0M;

            foreach (EarlierYearUpdateEmployeeEmployment employment in employments)
            {
                // For example, Tax 200.00, StudentLoanRecovered 30.00 and PostgradLoanRecovered
                // 10.00 add 240.00 for this employment.
                payeLiability += employment.Payment.Tax + employment.Payment.StudentLoanRecovered + employment.Payment.PostgradLoanRecovered;
            }

            return MonetaryCalculator.ToNearestPennyString(System.Convert.ToDouble(payeLiability));
        }
    }
}
