/*
 * Turns a 2013 employer alignment submission, carried in a GovTalk message, into log details with
 * one entry per employee. InternalLoad deserializes the first body element into an IRenvelope and,
 * when it holds an EmployerAlignmentSubmission, passes its items to LoadEmployees. Each employee's
 * dates and irregular flag come from the first employment only, found through MainEmployment, so
 * later employments never affect them.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using EAS;

namespace ESubs.Model
{
    public class EASFileLoader_2013 : SubmissionFileLoader<EASLogDetails>
    {
        public EASFileLoader_2013() : base(Xml.EASSchemaData2013)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EASLogDetails logDetails)
        {
            IRenvelope.InsertUnversionedNamespace(message);

            // Only the first element of the body is read, and any further body elements are
            // ignored.
            IRenvelope xmlEnvelope = XmlUtilities.FromXmlElement<IRenvelope>(message.Body.Any[0]);

            EmployerAlignmentSubmission eas = xmlEnvelope.EmployerAlignmentSubmission;

            // When the envelope has no alignment submission, Employees is left untouched.
            if (eas != null)
            {
                logDetails.Employees = LoadEmployees(eas.Items);
            }
        }

        private List<EASEmployeeLogDetails> LoadEmployees(object[] employees)
        {
            List<EASEmployeeLogDetails> logDetailsEmployees = new List<EASEmployeeLogDetails>();
            // employees is an object array, and capacity is presized to its length. The foreach
            // below casts each item to the employee type, so an item of any other type throws
            // InvalidCastException.
            logDetailsEmployees.Capacity = employees.Length;

            foreach (EmployerAlignmentSubmissionEmployee employee in employees)
            {
                EmployerAlignmentSubmissionEmployeeEmployeeDetails details = employee.EmployeeDetails;

                logDetailsEmployees.Add(new EASEmployeeLogDetails()
                {
                    Forenames = NameBuilder.ForeNames(details.Name.Fore),
                    Surname = details.Name.Sur,
                    NINumber = details.NINO,
                    StartDate = BuildStartDate(employee),
                    LeaveDate = BuildLeaveDate(employee),
                    Irregular = BuildIrregular(employee)
                });
            }

            return logDetailsEmployees;
        }

        /// <summary>
        /// True only when a first employment exists, IrrEmpSpecified is set and IrrEmp equals
        /// Item1; an absent IrrEmp element leaves the flag false whatever value the field holds.
        /// </summary>
        private bool BuildIrregular(EmployerAlignmentSubmissionEmployee employee)
        {
            EmployerAlignmentSubmissionEmployeeEmployment employment = MainEmployment(employee);
            return employment != null 
                && (employment.IrrEmp == EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp.Item1 
                && employment.IrrEmpSpecified);
        }

        private string BuildStartDate(EmployerAlignmentSubmissionEmployee employee)
        {
            EmployerAlignmentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            // Null when there is no first employment or it has no Starter element.
            if (employment != null && employment.Starter != null)
            {
                return GetDate(employment.Starter.StartDate);
            }

            return null;
        }

        private string BuildLeaveDate(EmployerAlignmentSubmissionEmployee employee)
        {
            EmployerAlignmentSubmissionEmployeeEmployment employment = MainEmployment(employee);

            if (employment != null && employment.LeavingDateSpecified)
            {
                return GetDate(employment.LeavingDate);
            }

            return null;
        }

        /// <summary>
        /// Null when Employment is null or empty; otherwise the element at index 0, so an employee
        /// with two employments yields the first.
        /// </summary>
        private EmployerAlignmentSubmissionEmployeeEmployment MainEmployment(EmployerAlignmentSubmissionEmployee employee)
        {
            return (employee.Employment != null && employee.Employment.Length > 0 ? employee.Employment[0] : null);
        }
    }
}
