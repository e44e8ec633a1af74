/*
 * Builds the expenses-and-benefits body for P46(Car) returns. Each P46CarData record becomes an
 * EXB.P46Car whose employee details are built here and whose remaining fields are filled by the
 * injected IP46CarBuilder for the configured schema year. The record count is written to the body
 * and returned, and validation uses P46CarFormValidator_2016 with the builder's InYearSchema.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public class P46CarFormBuilder : EXBFormBuilder, IRTIFormBuilder, IHmrcFormBuilder
    {
        private readonly IP46CarBuilder _carBuilder;

        public P46CarFormBuilder(SchemaData supportedSchema, IP46CarBuilder carBuilder)
        {
            SupportedSchema = supportedSchema;
            _carBuilder = carBuilder;
        }

        public SchemaData SupportedSchema { get; }

        protected override string FormFileNameRoot => "ZalretiaP46Car";

        protected override IHmrcFormValidator GetValidator()
        {
            return 
                new P46CarFormValidator_2016(
                    InYearSchema,
                    new GovTalkHeaderValidator());
        }

        protected override int BuildExpensesAndBenefits(EXB.IRenvelopeExpensesAndBenefits expensesAndBenefits)
        {
            int costOfCarRecordCount = SubmissionData.ClientData.P46CarData.Count;
            expensesAndBenefits.P46CarRecordCount = costOfCarRecordCount.ToString();
            // The P9D record count is flagged as present only for schema years before 2018: 2017
            // gives true, 2018 gives false.
            expensesAndBenefits.P9DrecordCountSpecified = false;

            if (InYearSchema < 2018)
            {
                expensesAndBenefits.P9DrecordCountSpecified = true;
            }

            // The car list is built with the configuration's InYearSchema, while the check above
            // reads the InYearSchema property.
            expensesAndBenefits.P46Car = BuildP46CarList(SubmissionData.ClientData.P46CarData, SubmissionData.ConfigurationData.InYearSchema);

            return costOfCarRecordCount;
        }

        private EXB.P46Car[] BuildP46CarList(List<P46CarData> p46CarData, int inYearSchema)
        {
            var p46CarList = new List<EXB.P46Car>(p46CarData.Count);

            foreach (var d in p46CarData)
            {
                var p46Car = new EXB.P46Car();

                p46Car.EmployeeDetails = BuildEmployeeDetails(d);

                // Employee details are set first; the car builder then fills the rest of p46Car
                // for the given schema year.
                _carBuilder.Build(p46Car, d, inYearSchema);

                p46CarList.Add(p46Car);
            }

            return p46CarList.ToArray();
        }

        /// <summary>
        /// A birth date is always sent when the NINO is missing: an unset date (DateTime.MinValue)
        /// becomes DateCalculator.HmrcMinDate. With a NINO, an unset date is left out by clearing
        /// BirthDateSpecified, which tells the XML serializer to omit the element.
        /// </summary>
        private static EXB.P46CarEmployeeDetails BuildEmployeeDetails(P46CarData p46Car)
        {
            string nino = BuildNINO(p46Car);

            var dateOfBirth = p46Car.DateOfBirth;
            bool dateOfBirthSpecified = true;

            if (nino == null)
            {
                if (dateOfBirth == System.DateTime.MinValue)
                {
                    dateOfBirth = DateCalculator.HmrcMinDate;
                }
            }
            else
            {
                if (dateOfBirth == System.DateTime.MinValue)
                {
                    dateOfBirthSpecified = false;
                }
            }

            return new EXB.P46CarEmployeeDetails
            {
                Name = BuildName(p46Car),
                NINO = nino,
                Gender = GetGender(p46Car),
                GenderSpecified = true,
                BirthDate = dateOfBirth,
                BirthDateSpecified = dateOfBirthSpecified
            };
        }

        /// <summary>
        /// Builds the EXB name type with the same NameBuilder calls as MOVFormBuilder.BuildName.
        /// </summary>
        private static EXB.P46CarEmployeeDetailsName BuildName(EmployeeData employeeData)
        {
            return 
                new EXB.P46CarEmployeeDetailsName
                {
                    Ttl = NameBuilder.Title(employeeData.Title),
                    Fore = NameBuilder.ForeNames(employeeData.Forenames),
                    Sur = NameBuilder.Surname(employeeData.Surname)
                };
        }
    }
}
