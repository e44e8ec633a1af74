/*
 * Turns one employee's read data into the request element in a single pass: name parts and NINO go
 * through the shared builders, the address through BuildAddress, and the employment carries only
 * the payroll ID.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Builds one employee of a NINO verification request: the personal details that HMRC matches
    /// on, and the payroll ID of the employment.
    /// </summary>
    public class NVREmployeeBuilder : INVREmployeeBuilder
    {
        /// <summary>
        /// Gender is M only for GenderType.Male, so every other value is sent as F.
        /// </summary>
        public NVR.NINOverificationRequestEmployee Build(NVREmployeeData employeeData)
        {
            return new NVR.NINOverificationRequestEmployee
            {
                EmployeeDetails = new NVR.NINOverificationRequestEmployeeEmployeeDetails
                {
                    NINO = NinoBuilder.Build(employeeData.NINumber),
                    Name = new NVR.NINOverificationRequestEmployeeEmployeeDetailsName
                    {
                        Ttl = NameBuilder.Title(employeeData.Title),
                        Fore = NameBuilder.ForeNames(employeeData.Forenames),
                        Sur = NameBuilder.Surname(employeeData.Surname)
                    },
                    Address = BuildAddress(employeeData),
                    BirthDate = employeeData.DateOfBirth,
                    Gender = employeeData.Gender == GenderType.Male
                        ? NVR.NINOverificationRequestEmployeeEmployeeDetailsGender.M
                        : NVR.NINOverificationRequestEmployeeEmployeeDetailsGender.F
                },
                Employment = new NVR.NINOverificationRequestEmployeeEmployment
                {
                    PayId = employeeData.PayID
                }
            };
        }

        /// <summary>
        /// The postcode is preferred; the foreign country (the employee's own, else the
        /// address's) is sent only when there is no postcode.
        /// </summary>
        private static NVR.NINOverificationRequestEmployeeEmployeeDetailsAddress BuildAddress(NVREmployeeData employeeData)
        {
            var address = employeeData.Address;
            if (address == null)
            {
                // With no address the element is left out, whatever the foreign country holds.
                return null;
            }

            // The ?? operator falls back only on null, so an empty ForeignCountry is kept and then
            // counts as no country below.
            var country = employeeData.ForeignCountry ?? address.Country;
            var itemChoiceType = NVR.ItemChoiceType.ForeignCountry;
            var addressItem = country;
            // For example, postcode P with country C gives Postcode P; no postcode with country C
            // gives ForeignCountry C; neither gives Postcode with the empty or null postcode.
            if (!string.IsNullOrEmpty(address.PostCode) || string.IsNullOrEmpty(country))
            {
                itemChoiceType = NVR.ItemChoiceType.Postcode;
                addressItem = address.PostCode;
            }

            // ItemElementName must agree with the choice made above, because it selects which
            // element Item stands for.
            return new NVR.NINOverificationRequestEmployeeEmployeeDetailsAddress
            {
                Line = AddressBuilder.RTILines(address.Lines),
                ItemElementName = itemChoiceType,
                Item = addressItem
            };
        }
    }
}
