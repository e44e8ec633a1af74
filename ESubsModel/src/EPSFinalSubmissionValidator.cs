/*
 * Validates the final-submission part of an EPS by adding messages to the results under the "Date
 * Scheme Ceased" heading rather than throwing; a null section yields no errors. Both versions
 * reject a ceased date after today, comparing dates only so that any time of day is ignored. Both
 * also reject a ceased indicator of Y that has no ceased date. The 2017 version additionally
 * rejects a section in which none of the indicator, the date or the for-year flag is specified.
 */
using ESubs.Model.Interfaces;
using EPS;

namespace ESubs.Model
{
	public class EPSFinalSubmissionValidator_2017 : IEPSFinalSubmissionValidator
	{
		public void Validate(EPSFinalSubmission finalSubmission, IValidationResults validationResults)
		{
		  if (finalSubmission != null)
      {
        if (finalSubmission.DateSchemeCeasedSpecified)
        {
          if (finalSubmission.DateSchemeCeased.Date > DateCalculator.Today)
          {
            validationResults.AddError(
              "The date scheme ceased must be today or earlier.  Please correct it before you continue.",
              "Date Scheme Ceased"
              );
          }
        }

        if (finalSubmission.BecauseSchemeCeasedSpecified && finalSubmission.BecauseSchemeCeased == EPS_YesType.Y && !finalSubmission.DateSchemeCeasedSpecified)
        {
          validationResults.AddError(
            "The date scheme ceased is missing and the final submission ceased indicator set.  Please correct it before you continue.",
            "Date Scheme Ceased"
            );
        }

        // Example: an empty section passes the two checks above, since neither flag is specified,
        // but fails here.
        if (!finalSubmission.BecauseSchemeCeasedSpecified && !finalSubmission.DateSchemeCeasedSpecified && !finalSubmission.ForYearSpecified)
        {
          validationResults.AddError(
            "There has been a final submission, yet the scheme ceased indicator, the date the scheme ceased, or the final submission for year indicator, is missing.  Please correct it before you continue.",
            "Date Scheme Ceased"
            );
        }
      }
		}
	}
	/// <summary>
	/// Same rules as the 2017 version minus the missing-everything check, so an empty section
	/// raises no error.
	/// </summary>
	public class EPSFinalSubmissionValidator_2014 : IEPSFinalSubmissionValidator
	{
		public void Validate(EPSFinalSubmission finalSubmission, IValidationResults validationResults)
		{
			if (finalSubmission != null)
			{
				if (finalSubmission.DateSchemeCeasedSpecified)
				{
					if (finalSubmission.DateSchemeCeased.Date > DateCalculator.Today)
					{
						validationResults.AddError(
						  "The date scheme ceased must be today or earlier.  Please correct it before you continue.",
						  "Date Scheme Ceased"
						  );
					}
				}

				if (finalSubmission.BecauseSchemeCeasedSpecified && finalSubmission.BecauseSchemeCeased == EPS_YesType.Y && !finalSubmission.DateSchemeCeasedSpecified)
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
