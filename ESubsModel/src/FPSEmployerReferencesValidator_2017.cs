using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
    /// <summary>
    /// Checks the employer's non-PAYE tax reference on a full payment submission: the reference,
    /// sent as SCN or UARN, is a ten-digit taxpayer reference with a check digit.
    /// </summary>
    public class FPSEmployerReferencesValidator_2017 : IFPSEmployerReferencesValidator
    {
        private readonly IUTRValidator _utrValidator;

        public FPSEmployerReferencesValidator_2017(IUTRValidator utrValidator)
        {
            _utrValidator = utrValidator;
        }

        /// <summary>
        /// A null empRefs, or one with no non-PAYE reference, is not checked. The employees are not
        /// needed by the rules of this year.
        /// </summary>
        public void Validate(FullPaymentSubmissionEmpRefs empRefs, object[] employees, IValidationResults validationResults)
        {
            if (empRefs == null || string.IsNullOrEmpty(empRefs.Item))
            {
                return;
            }

            if (!_utrValidator.Validate(empRefs.Item))
            {
                validationResults.AddError(
                    "The " + XmlUtilities.StringFromEnum(empRefs.ItemElementName) + " tax reference is invalid. Please check the reference issued by Revenue & Customs and enter the correct number before you continue.",
                    "Company",
                    SageErrorCodes.SAUTRInvalid);
            }
        }
    }
}
