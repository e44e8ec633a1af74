/*
 * Builds the FPS final-submission element: each flag only marks its fixed yes value as present,
 * and the ceased date counts only when one is given.
 */
namespace ESubs.Model
{
	using System;

	#region Namespaces

	using FPS;

	#endregion

	public class FPSFinalSubmissionBuilder : RTIFinalSubmissionBuilder<FullPaymentSubmissionFinalSubmission>
	{
		#region Overrides of RTIFinalSubmissionBuilder<FPS.FullPaymentSubmissionFinalSubmission>

		protected override FullPaymentSubmissionFinalSubmission Build(bool finalForYear, bool schemeCeased, string econ, DateTime dtSchemeCeased)
		{
			return new FullPaymentSubmissionFinalSubmission()
				{
					BecauseSchemeCeasedSpecified = schemeCeased,
					BecauseSchemeCeased = FullPaymentSubmission_YesType.yes,
					ForYearSpecified = finalForYear,
					ForYear = FullPaymentSubmission_YesType.yes,
					DateSchemeCeased = dtSchemeCeased,
					DateSchemeCeasedSpecified = dtSchemeCeased != DateTime.MinValue
				};
		}

		#endregion
	}
}
