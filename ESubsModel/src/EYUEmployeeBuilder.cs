/*
 * Turns one employee's earlier-year-update data into the EYU employee element. The element holds
 * personal details, an optional address, optional partner details and one employment element per
 * employment. Building each employment, and the new-starter test that decides whether an address
 * is sent, are delegated to the injected employment builder. Partner details come from a second
 * injected builder, which may be null. The same gender value feeds both the personal details and
 * each employment.
 */
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
    
    public class EYUEmployeeBuilder : IEYUEmployeeBuilder
    {
        private readonly IEYUEmploymentBuilder _employmentBuilder;
        private readonly IEYUEmployeePartnerDetailsBuilder _partnerDetailsBuilder;

        public EYUEmployeeBuilder(IEYUEmploymentBuilder employmentBuilder, IEYUEmployeePartnerDetailsBuilder partnerDetailsBuilder)
        {
            _employmentBuilder = employmentBuilder;
            _partnerDetailsBuilder = partnerDetailsBuilder;
        }

        public EarlierYearUpdateEmployee Build(EYUEmployeeData employee)
        {
            return new EarlierYearUpdateEmployee
            {
                EmployeeDetails = BuildEmployeeDetails(employee),
                Employment = BuildEmployments(employee)
            };
        }

        private EarlierYearUpdateEmployeeEmployeeDetails BuildEmployeeDetails(EYUEmployeeData employee)
        {
            return new EarlierYearUpdateEmployeeEmployeeDetails
            {
                NINO = NinoBuilder.Build(employee.NINumber),
                Name = BuildEmployeeName(employee),
                Address = BuildAddress(employee),
                BirthDate = employee.DateOfBirth,
                Gender = GetGender(employee), 
                PassportNumber=employee.PassportNumber,
                PartnerDetails = BuildPartnerDetails(employee)
            };
        }

        /// <summary>
        /// Initials are always left null; only the title, forenames and surname pass through
        /// NameBuilder.
        /// </summary>
        private EarlierYearUpdateEmployeeEmployeeDetailsName BuildEmployeeName(EYUEmployeeData employee)
        {
            return new EarlierYearUpdateEmployeeEmployeeDetailsName
            {
                Ttl = NameBuilder.Title(employee.Title),
                Fore = NameBuilder.ForeNames(employee.Forenames),
                Sur = NameBuilder.Surname(employee.Surname),
                Initials = null
            };
        }

        private EarlierYearUpdateEmployeeEmployeeDetailsAddress BuildAddress(EYUEmployeeData employeeData)
        {
            // The address is sent only when some employment has starter data or when NinoBuilder
            // yields a null or empty NINO. Otherwise null is returned and the element is omitted.
            bool newStarter = _employmentBuilder.IsNewStarter(employeeData.Employments);
            bool missingNino = string.IsNullOrEmpty(NinoBuilder.Build(employeeData.NINumber));
            if ((newStarter) || (missingNino))
            {
                Address address = employeeData.Address;
                if (address != null)
                {
                    var itemChoiceType = ItemChoiceType.Line;
                    string addressItem = address.Country;
                    // The postcode wins whenever one is given. The country is used, under the Line
                    // choice, only when the postcode is empty and a country exists. For example,
                    // an empty postcode with country France gives Line with France, while both
                    // empty gives Postcode with an empty value.
                    if (!string.IsNullOrEmpty(address.PostCode) || string.IsNullOrEmpty(address.Country))
                    {
                        itemChoiceType = ItemChoiceType.Postcode;
                        addressItem = address.PostCode;
                    }

                    return new EarlierYearUpdateEmployeeEmployeeDetailsAddress
                    {
                        Line = AddressBuilder.RTILines(address.Lines),
                        ItemElementName = itemChoiceType,
                        Item = addressItem
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Any gender other than Male, including an unset value, maps to F.
        /// </summary>
        private static EarlierYearUpdateEmployeeEmployeeDetailsGender GetGender(EmployeeData employeeData)
        {
            if(employeeData.Gender!=GenderType.Male)
            {
                return EarlierYearUpdateEmployeeEmployeeDetailsGender.F;
            }
            return EarlierYearUpdateEmployeeEmployeeDetailsGender.M;
        }

        private EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails BuildPartnerDetails(EYUEmployeeData employee)
        {
            // A null partner builder leaves the partner details out.
            if (_partnerDetailsBuilder != null)
            {
                return _partnerDetailsBuilder.Build(employee);
            }
            return null;
        }

        private EarlierYearUpdateEmployeeEmployment[] BuildEmployments(EYUEmployeeData employee)
        {
            // Employments must be non-null, because Count and foreach would throw on null. An
            // empty list yields an empty array.
            System.Collections.Generic.List<EarlierYearUpdateEmployeeEmployment> employments = new System.Collections.Generic.List<EarlierYearUpdateEmployeeEmployment>(employee.Employments.Count);
            var gender = GetGender(employee);
            foreach (EYUEmploymentData employment in employee.Employments)
            {
                employments.Add(_employmentBuilder.Build(employment, gender));
            }

            return employments.ToArray();
        }
    }
}
