/*
 * Reads an EAS envelope from the first element of a GovTalk message body and copies the part
 * count, the part ID and one log row per employee into EASLogDetails. The base Load calls
 * InternalLoad with a fresh details object. InternalLoad deserialises the envelope and passes the
 * submission's Items to LoadEmployees. For each employee, MainEmployment picks the first
 * Employment entry, and that entry supplies the start date, the leave date and the irregular flag.
 */
using System.Collections.Generic;

using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASFileLoader_2014 : SubmissionFileLoader<EASLogDetails>
    {
        public EASFileLoader_2014()
            : base(Xml.EASSchemaData2014)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EASLogDetails logDetails)
        {
            // Runs before deserialisation so that whatever it changes in the message is already in
            // place when Body.Any[0] is read.
            EAS.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<EAS.IRenvelope>(message.Body.Any[0]);
            var submission = envelope.EmployerAlignmentSubmission;
            // Without an EmployerAlignmentSubmission, logDetails is returned with none of these
            // fields set.
            if (submission != null)
            {
                // Specified flags follow the XmlSerializer convention: false means the optional
                // element was absent, so the count is left unset rather than logged as zero.
                if (submission.NumberOfPartsSpecified)
                    logDetails.NumberOfParts = submission.NumberOfParts.ToString();
                if (!string.IsNullOrEmpty(submission.UniquePartID))
                    logDetails.PartID = submission.UniquePartID;
                logDetails.Employees = LoadEmployees(submission.Items);
            }
        }

        /// <summary>
        /// Each item must be an EAS.EmployerAlignmentSubmissionEmployee, because the foreach casts
        /// every element. The list is sized to the array length up front.
        /// </summary>
        private List<EASEmployeeLogDetails> LoadEmployees(object[] employees)
        {
            var log = new List<EASEmployeeLogDetails> { Capacity = employees.Length };
            foreach (EAS.EmployerAlignmentSubmissionEmployee employee in employees)
            {
                var details = employee.EmployeeDetails;
                log.Add(new EASEmployeeLogDetails
                    {
                        Forenames = NameBuilder.ForeNames(details.Name.Fore),
                        Surname = details.Name.Sur,
                        NINumber = details.NINO,
                        StartDate = BuildStartDate(employee),
                        LeaveDate = BuildLeaveDate(employee),
                        Irregular = BuildIrregular(employee)
                    });
            }
            return log;
        }

        /// <summary>
        /// True only when a first employment exists, IrrEmp was present in the XML and it equals
        /// Item0. Checking IrrEmpSpecified stops the default value of an absent element from
        /// counting.
        /// </summary>
        private bool BuildIrregular(EAS.EmployerAlignmentSubmissionEmployee employee)
        {
            var mainEmployment = MainEmployment(employee);
            return mainEmployment != null && mainEmployment.IrrEmp == EAS.EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp.Item0 && mainEmployment.IrrEmpSpecified;
        }

        private string BuildStartDate(EAS.EmployerAlignmentSubmissionEmployee employee)
        {
            var mainEmployment = MainEmployment(employee);
            // Null when there is no employment or no Starter; GetDate also gives null for
            // DateTime.MinValue.
            return mainEmployment != null && mainEmployment.Starter != null ? GetDate(mainEmployment.Starter.StartDate) : null;
        }

        private string BuildLeaveDate(EAS.EmployerAlignmentSubmissionEmployee employee)
        {
            var mainEmployment = MainEmployment(employee);
            return mainEmployment != null && mainEmployment.LeavingDateSpecified ? GetDate(mainEmployment.LeavingDate) : null;
        }

        /// <summary>
        /// All per-employee dates and flags come from the first Employment entry, and further
        /// entries are ignored. A null or empty array gives null, which each caller checks.
        /// </summary>
        private EAS.EmployerAlignmentSubmissionEmployeeEmployment MainEmployment(EAS.EmployerAlignmentSubmissionEmployee employee)
        {
            return employee.Employment != null && employee.Employment.Length > 0 ? employee.Employment[0] : null;
        }
    }
}
