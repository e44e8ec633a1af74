/*
 * Checks the employer references of an earlier year update, centred on the ECON. Validate stores
 * the references and the employee items in fields and then runs two checks in a fixed order. First
 * ECONValidator checks the ECON itself. Then the code requires an ECON whenever any employee has
 * one of the NI letters A, C, X, Y or Z. Both checks read the fields, so they work only after
 * Validate has set them, and each call overwrites the previous values.
 */
using System.Linq;
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
    public class EYUEmployerReferencesValidator_2014 : IEYUEmployerReferencesValidator
    {
        /// <summary>
        /// Set by Validate and read by both checks. It holds the references from the most recent
        /// call.
        /// </summary>
        private EarlierYearUpdateEmpRefs _empRefs;
        private object[] _employees;

        public void Validate(EarlierYearUpdateEmpRefs empRefs, object[] employees, IValidationResults validationResults)
        {
            // A null empRefs ends the call with no errors. A null employees array still lets the
            // ECON check run.
            if (empRefs is null)
            {
                return;
            }

            _empRefs = empRefs;
            _employees = employees;

            ValidateECON(validationResults);
        }

        private void ValidateECON(IValidationResults validationResults)
        {
            ValidateModulus19Check(validationResults);
            ValidateECONNiNumberCombination(validationResults);
        }

        private void ValidateECONNiNumberCombination(IValidationResults validationResults)
        {
            if (_employees is null)
            {
                return;
            }

            // This flag is shared across all employees, so the missing-ECON error is added at most
            // once per call, however many employees match.
            bool found = false;

            foreach (var employee in _employees)
            {
                // Each item must be an EarlierYearUpdateEmployee. An item of any other type throws
                // InvalidCastException here.
                var theEmployee = (EarlierYearUpdateEmployee)employee;
                EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter[] toTest =
                {
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.A,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.C,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.Y,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.Z
                };

                var stringOutput = CreateErrorString(toTest);

                if (theEmployee.Employment is null)
                {
                    continue;
                }

                foreach (var employment in theEmployee.Employment)
                {
                    if (employment.NIlettersAndValues is null)
                    {
                        continue;
                    }

                    foreach (var niLettersAndValues in employment.NIlettersAndValues)
                    {
                        // An entry is skipped once the error has been reported, when its letter is
                        // not in toTest, or when an ECON is present. The error therefore needs a
                        // null or empty ECON together with one of the listed letters.
                        if (found || !toTest.Any(letter => letter == niLettersAndValues.NIletter) || !string.IsNullOrEmpty(_empRefs.ECON))
                        {
                            continue;
                        }

                        found = true;

                        validationResults.AddError(
                            $"The ECON is missing and you are submitting at least one employee with an NI Letter of {stringOutput}. " +
                            "Please correct it before you continue.",
                            "ECON");

                        // The break leaves only this employment's loop. The found flag is what
                        // stops every later employment and employee from reporting again.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Joins the letters with ", " and puts " or " before the last one. For A, C, X, Y, Z:
        /// indexes 0 to 2 get ", ", index 3 equals Length − 2 and gets " or ", giving "A, C, X, Y
        /// or Z". A single letter comes back alone.
        /// </summary>
        private static string CreateErrorString(EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter[] toTest)
        {
            string stringOutput = "";

            for (int index = 0; index < toTest.Length; index++)
            {
                stringOutput += toTest[index];

                if (index <= toTest.Length - 3)
                {
                    stringOutput += ", ";
                }

                if (index == toTest.Length - 2)
                {
                    stringOutput += " or ";
                }
            }

            return stringOutput;
        }

        private void ValidateModulus19Check(IValidationResults validationResults)
        {
            string value = _empRefs.ECON;

            ECONValidator validator = new ECONValidator();

            // An ECON that fails the format test gets no error from this check. Only a correctly
            // formatted ECON that then fails Validate gets the invalid-ECON error with code
            // sgc1014.
            if (!validator.IsCorrectFormat(value))
            {
                return;
            }

            if (!validator.Validate(value))
            {
                validationResults.AddError(
                    "The ECON is invalid. Please check the ECON issued by Revenue & Customs and enter the correct number before you continue.",
                    "ECON",
                    "sgc1014");
            }
        }
    }
}
