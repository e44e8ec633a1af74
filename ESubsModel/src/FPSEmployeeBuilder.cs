using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
    /// <summary>
    /// Builds one employee record of a full payment submission: personal details plus one entry
    /// per employment, as the EYU and EAS builders do for theirs.
    /// </summary>
    public class FPSEmployeeBuilder : IFPSEmployeeBuilder
    {
        private readonly IFPSEmploymentBuilder _employmentBuilder;

        public FPSEmployeeBuilder(IFPSEmploymentBuilder employmentBuilder)
        {
            _employmentBuilder = employmentBuilder;
        }

        public FullPaymentSubmissionEmployee Build(FPSEmployeeData employeeData)
        {
            return new FullPaymentSubmissionEmployee
            {
                EmployeeDetails = BuildEmployeeDetails(employeeData),
                Employment = BuildEmployments(employeeData)
            };
        }

        private FullPaymentSubmissionEmployeeEmployeeDetails BuildEmployeeDetails(FPSEmployeeData employeeData)
        {
            return new FullPaymentSubmissionEmployeeEmployeeDetails
            {
                NINO = NinoBuilder.Build(employeeData.NINumber),
                Name = new FullPaymentSubmissionEmployeeEmployeeDetailsName
                {
                    Ttl = NameBuilder.Title(employeeData.Title),
                    Fore = NameBuilder.ForeNames(employeeData.Forenames),
                    Sur = NameBuilder.Surname(employeeData.Surname)
                },
                Address = BuildAddress(employeeData),
                BirthDate = employeeData.DateOfBirth,
                // As for EAS, a missing birth date is left out only for a payment to a
                // non-individual; otherwise it is sent and the validator reports it.
                BirthDateSpecified = !(employeeData.DateOfBirth == DateTime.MinValue && employeeData.Employments.Exists(e => e.PaymentToNonIndividual)),
                Gender = GetGender(employeeData),
                PassportNumber = employeeData.PassportNumber,
                PartnerDetails = BuildPartnerDetails(employeeData)
            };
        }

        /// <summary>
        /// The address is sent only for a new starter or when there is no NINO. The postcode is
        /// preferred; the country is sent only when there is a country and no postcode.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmployeeDetailsAddress BuildAddress(FPSEmployeeData employeeData)
        {
            var address = employeeData.Address;
            if (address == null || !(_employmentBuilder.IsNewStarter(employeeData.Employments) || string.IsNullOrEmpty(NinoBuilder.Build(employeeData.NINumber))))
            {
                return null;
            }

            var itemChoiceType = ItemChoiceType1.ForeignCountry;
            var addressItem = address.Country;
            if (!string.IsNullOrEmpty(address.PostCode) || string.IsNullOrEmpty(address.Country))
            {
                itemChoiceType = ItemChoiceType1.UKPostcode;
                addressItem = address.PostCode;
            }

            return new FullPaymentSubmissionEmployeeEmployeeDetailsAddress
            {
                Line = AddressBuilder.RTILines(address.Lines),
                ItemElementName = itemChoiceType,
                Item = addressItem
            };
        }

        /// <summary>
        /// The employment builder decides, from all the employments, whether the partner is named.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails BuildPartnerDetails(FPSEmployeeData employeeData)
        {
            if (!_employmentBuilder.RequiresPartnerDetails(employeeData.Employments))
            {
                return null;
            }

            return new FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetails
            {
                NINO = NinoBuilder.Build(employeeData.PartnerNINO),
                Name = new FullPaymentSubmissionEmployeeEmployeeDetailsPartnerDetailsName
                {
                    Fore = NameBuilder.ForeNames(employeeData.PartnerForenames),
                    Sur = NameBuilder.Surname(employeeData.PartnerSurname)
                }
            };
        }

        /// <summary>
        /// Anything not Male, including an unset gender, is reported as F.
        /// </summary>
        private static FullPaymentSubmissionEmployeeEmployeeDetailsGender GetGender(EmployeeData employeeData)
        {
            return employeeData.Gender == GenderType.Male
                ? FullPaymentSubmissionEmployeeEmployeeDetailsGender.M
                : FullPaymentSubmissionEmployeeEmployeeDetailsGender.F;
        }

        private FullPaymentSubmissionEmployeeEmployment[] BuildEmployments(FPSEmployeeData employeeData)
        {
            var gender = GetGender(employeeData);
            var employments = new List<FullPaymentSubmissionEmployeeEmployment>(employeeData.Employments.Count);
            foreach (var employment in employeeData.Employments)
            {
                employments.Add(_employmentBuilder.Build(employment, gender));
            }

            return employments.ToArray();
        }
    }
}
