/*
 * Turns one gathered employee record into the EAS employee element. That element holds personal
 * details (name, optional address, NINO, gender and birth date) and one employment element per
 * employment, each produced by the injected employment builder. Build is the only entry point. The
 * private helpers each fill one part of the details and share no state beyond reading the same
 * employee data. The address is sent only for new starters or employees without a usable NINO, and
 * the birth date is marked unspecified in one narrow case.
 */
using System;
using System.Collections.Generic;
using EAS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASEmployeeBuilder : IEASEmployeeBuilder
    {
        private readonly IEASEmploymentBuilder _employmentBuilder;

        /// <summary>
        /// The parameterless constructor wires in the concrete EASEmploymentBuilder; the other
        /// constructor lets any IEASEmploymentBuilder be supplied instead.
        /// </summary>
        public EASEmployeeBuilder() : this(new EASEmploymentBuilder())
        {
        }

        public EASEmployeeBuilder(IEASEmploymentBuilder employmentBuilder)
        {
            _employmentBuilder = employmentBuilder;
        }

        public EmployerAlignmentSubmissionEmployee Build(EASEmployeeData employeeData)
        {
            var result = new EmployerAlignmentSubmissionEmployee();
            result.EmployeeDetails = BuildEmployeeDetails(employeeData);
            result.Employment = BuildEmployments(employeeData.Employments);
            return result;
        }

        private EmployerAlignmentSubmissionEmployeeEmployeeDetails BuildEmployeeDetails(EASEmployeeData employeeData)
        {
            var employee = new EmployerAlignmentSubmissionEmployeeEmployeeDetails();

            employee.Name = BuildName(employeeData);
            employee.Address = BuildAddress(employeeData);
            employee.NINO = NinoBuilder.Build(employeeData.NINumber);
            employee.Gender = GetGender(employeeData);
            BuildBirthDate(employeeData, employee);
            return employee;
        }

        private void BuildBirthDate(EASEmployeeData employeeData, EmployerAlignmentSubmissionEmployeeEmployeeDetails employee)
        {
            // BirthDateSpecified starts true and is cleared only when some employment is a payment
            // to a non-individual and no date of birth was captured (DateTime.MinValue), so that
            // case omits the date rather than sending the minimum value.
            employee.BirthDate = employeeData.DateOfBirth;
            employee.BirthDateSpecified = true;
            if (employeeData.Employments.Find(emp => (emp.PaymentToANonIndividual)) != null && employee.BirthDate == DateTime.MinValue)
                    employee.BirthDateSpecified = false;
        }

        private EmployerAlignmentSubmissionEmployeeEmployeeDetailsAddress BuildAddress(EASEmployeeData employeeData)
        {
            // A new starter here means any employment has a StartDate other than
            // DateTime.MinValue; a missing NINO shows up as NinoBuilder returning null or empty.
            // Without either condition the method returns null and no address is sent.
            var isNewStarter = IsNewStarter(employeeData);
            var noNino = String.IsNullOrEmpty(NinoBuilder.Build(employeeData.NINumber));

            if(isNewStarter || noNino)
            {

                // Country is the default choice, but the postcode wins whenever one is present and
                // is also used when the country is empty. Example: empty postcode with a country
                // gives Country; both empty gives PostCode with the empty postcode as its data.
                var choiceType = ItemChoiceType.Country;
                var data = employeeData.Address.Country;
                if (!string.IsNullOrEmpty(employeeData.Address.PostCode) || string.IsNullOrEmpty(data))
                {
                    choiceType = ItemChoiceType.PostCode;
                    data = employeeData.Address.PostCode;
                }
                
                return new EmployerAlignmentSubmissionEmployeeEmployeeDetailsAddress
                       {
                           Line = AddressBuilder.RTILines(employeeData.Address.Lines),
                           ItemElementName = choiceType,
                           Item = data
                       };
            }
            return null;
        }

        private static bool IsNewStarter(EASEmployeeData employeeData)
        {
            var isNewStarter = false;
            foreach (var employment in employeeData.Employments)
            {
                if (employment.StartDate != DateTime.MinValue)
                {
                    isNewStarter = true;
                    break;
                }
            }
            return isNewStarter;
        }

        private EmployerAlignmentSubmissionEmployeeEmployeeDetailsName BuildName(EmployeeData employeeData)
        {
            var result = new EmployerAlignmentSubmissionEmployeeEmployeeDetailsName();

            result.Ttl = NameBuilder.Title(employeeData.Title);
            result.Fore = NameBuilder.ForeNames(employeeData.Forenames);
            result.Sur = NameBuilder.Surname(employeeData.Surname);

            result.Initials = null;

            return result;
        }

        private EmployerAlignmentSubmissionEmployeeEmployment[] BuildEmployments(List<EASEmploymentData> employmentData)
        {
            // Employments are built in list order, one output element per input, so the array
            // matches employeeData.Employments in length and order.
            var result = new List<EmployerAlignmentSubmissionEmployeeEmployment>(employmentData.Count);
            foreach (var employment in employmentData)
            {
                result.Add(_employmentBuilder.Build(employment));
            }
            return result.ToArray();
        }

        private static EmployerAlignmentSubmissionEmployeeEmployeeDetailsGender GetGender(EmployeeData employeeData)
        {
            // Only GenderType.Male maps to M; every other value becomes F.
            return employeeData.Gender == GenderType.Male ? EmployerAlignmentSubmissionEmployeeEmployeeDetailsGender.M : EmployerAlignmentSubmissionEmployeeEmployeeDetailsGender.F;
        }
    }
}
