using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
	/// <summary>
	/// The final submission rules of the EPS applied to the FPS block: a ceased date may not be in
	/// the future, and a ceased indicator needs a ceased date.
	/// </summary>
	public class FPSFinalSubmissionValidator : IFPSFinalSubmissionValidator
	{
		public void Validate(FullPaymentSubmissionFinalSubmission finalSubmission, IValidationResults validationResults)
		{
			if (finalSubmission != null)
			{
				// Only the date part is compared, so a ceased date of today passes.
				if (finalSubmission.DateSchemeCeasedSpecified && finalSubmission.DateSchemeCeased.Date > DateCalculator.Today)
				{
					validationResults.AddError(
					  "The date scheme ceased must be today or earlier.  Please correct it before you continue.",
					  "Date Scheme Ceased"
					  );
				}

				if (finalSubmission.BecauseSchemeCeasedSpecified && !finalSubmission.DateSchemeCeasedSpecified)
				{
					validationResults.AddError(
					  "The date scheme ceased is missing and the final submission ceased indicator set.  Please correct it before you continue.",
					  "Date Scheme Ceased"
					  );
				}
			}
		}
	}
}
