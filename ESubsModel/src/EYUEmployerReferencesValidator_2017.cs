/*
 * Validates the employer references of an earlier year update, with the ECON as the only field
 * checked. Validate keeps the references and the employee items in two fields, then runs the ECON
 * check through ECONValidator, followed by a scan for employees whose NI letter is A, C, I, J, X,
 * Y, Z or S. If such an employee exists and the ECON is blank, an error is added. The private
 * checks depend on those fields, so Validate must set them first, and each new call replaces them.
 */
using System.Linq;
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
    public class EYUEmployerReferencesValidator_2017 : IEYUEmployerReferencesValidator
    {
        /// <summary>
        /// Holds the references passed to the latest Validate call. Both private checks read it.
        /// </summary>
        private EarlierYearUpdateEmpRefs _empRefs;
        private object[] _employees;

        public void Validate(EarlierYearUpdateEmpRefs empRefs, object[] employees, IValidationResults validationResults)
        {
            // Null references mean nothing is checked and no error is added. Null employees only
            // disable the NI letter scan.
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

            // Declared outside every loop, so at most one missing-ECON error is added per call,
            // whatever the number of matching employees.
            bool found = false;

            foreach (var employee in _employees)
            {
                // Items are plain objects. Anything that is not an EarlierYearUpdateEmployee makes
                // this cast throw InvalidCastException.
                var theEmployee = (EarlierYearUpdateEmployee)employee;
                EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter[] toTest =
                {
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.A,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.C,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.I,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.J,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.Y,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.Z,
                    EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.S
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
                        // Skips entries once the error is recorded, entries whose letter is not
                        // listed, and all entries when the ECON is non-empty. Only a blank ECON
                        // combined with a listed letter reaches the error.
                        if (found || !toTest.Any(letter => letter == niLettersAndValues.NIletter) || !string.IsNullOrEmpty(_empRefs.ECON))
                        {
                            continue;
                        }

                        found = true;

                        validationResults.AddError(
                            $"The ECON is missing and you are submitting at least one employee with an NI Letter of {stringOutput}. " +
                            "Please correct it before you continue.",
                            "ECON");

                        // Exits the current NI list only. Later employments and employees are
                        // still visited, but found makes them skip at once.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Separates the letters with ", " except before the last, which gets " or ". With eight
        /// letters, indexes 0 to 5 add ", " and index 6 adds " or ", giving "A, C, I, J, X, Y, Z or
        /// S". Two letters give "A or C".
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

            // A badly formatted ECON is not reported by this check. The invalid-ECON error with
            // code sgc1014 is added only when the format passes but Validate fails.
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
