/*
 * Builds the starter section of a full payment submission, including the postgraduate loan
 * indicator, or returns null when no starter is given. Build fills one initializer through private
 * helpers that return early for their null cases. Both loan fields are always set to Y, with
 * Specified copied from the starter's indicators, so a false indicator leaves the value assigned
 * but unmarked.
 */
using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
    public class FPSEmploymentStarterBuilder_2020 : IFPSEmploymentStarterBuilder
    {
        /// <summary>
        /// Build a representation of employment starter details,
        /// including the postgraduate loan indicator
        /// </summary>
        /// <param name="starter"></param>
        /// <returns></returns>
        public FullPaymentSubmissionEmployeeEmploymentStarter Build(FPSEmploymentStarterData starter)
        {
            if (starter == null)
                return null;

            // StartDate is marked specified unconditionally; the declaration is marked only when
            // it is not X.
            return new FullPaymentSubmissionEmployeeEmploymentStarter
            {
                StartDate = starter.StartDate,
                StartDateSpecified = true,
                StartDec = BuildStarterDeclaration(starter.StarterDeclaration),
                StartDecSpecified = IsStarterDecSpecified(starter.StarterDeclaration),
                StudentLoan = FullPaymentSubmission_YesType.Y,
                StudentLoanSpecified = starter.StudentLoanIndicator,
                PostgradLoan = FullPaymentSubmission_YesType.Y,
                PostgradLoanSpecified = starter.PostgradLoanIndicator,
                Seconded = BuildSeconded(starter),
                OccPension = BuildOccupationalPension(starter.OccupationalPension),
                StatePension = BuildStatePension(starter.StatePension)
            };
        }

        /// <summary>
        /// Null input gives null. A rounded amount that fails AtLeastAPenny also gives null, so the
        /// element is dropped rather than sent as zero. Bereaved drives only the Specified flag.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterStatePension BuildStatePension(FPSPensionData pension)
        {
            if (pension == null)
                return null;

            decimal amount = MonetaryCalculator.ToNearestPenny(pension.Amount);
            if (!MonetaryCalculator.AtLeastAPenny(amount))
                return null;

            return new FullPaymentSubmissionEmployeeEmploymentStarterStatePension()
            {
                Amount = amount,
                BereavedSpecified = pension.Bereaved
            };
        }

        /// <summary>
        /// Applies the same rules as BuildStatePension to the occupational pension.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterOccPension BuildOccupationalPension(FPSPensionData pension)
        {
            if (pension == null)
                return null;

            decimal amount = MonetaryCalculator.ToNearestPenny(pension.Amount);
            if (!MonetaryCalculator.AtLeastAPenny(amount))
                return null;

            return new FullPaymentSubmissionEmployeeEmploymentStarterOccPension()
            {
                Amount = amount,
                BereavedSpecified = pension.Bereaved
            };
        }

        /// <summary>
        /// Returns null unless seconded. The choice element is written onto this object after
        /// construction by BuildStarterSecondedStatus.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterSeconded BuildSeconded(FPSEmploymentStarterData starter)
        {
            if (!starter.Seconded)
                return null;

            FullPaymentSubmissionEmployeeEmploymentStarterSeconded seconded = new FullPaymentSubmissionEmployeeEmploymentStarterSeconded()
            {
                EEACitizenSpecified = starter.EEACommCit,
                EPM6Specified = starter.EPM6
            };

            BuildStarterSecondedStatus(seconded, starter.SecondedStatus);

            return seconded;
        }

        private void BuildStarterSecondedStatus(FullPaymentSubmissionEmployeeEmploymentStarterSeconded secondment, SecondedStatus1 status)
        {
            // Marked specified up front so the three known statuses only assign the element name;
            // the default branch, reached by any other status, turns it back off and leaves the
            // name at its default.
            secondment.ItemSpecified = true;
            switch (status)
            {
                case SecondedStatus1.Partial:
                    secondment.ItemElementName = ItemChoiceType2.CoverPartialDuties;
                    break;
                case SecondedStatus1.Full:
                    secondment.ItemElementName = ItemChoiceType2.CoverFullDuties;
                    break;
                case SecondedStatus1.NA:
                    secondment.ItemElementName = ItemChoiceType2.AllMedicalStaff;
                    break;
                default:
                    secondment.ItemSpecified = false;
                    break;
            }
        }

        private bool IsStarterDecSpecified(P46ClassType2 p46ClassType)
        {
            return p46ClassType != P46ClassType2.X;
        }

        /// <summary>
        /// Only B and C are matched explicitly; A, X and any other value return A, and X is then
        /// reported as unspecified by IsStarterDecSpecified.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterStartDec BuildStarterDeclaration(P46ClassType2 p46ClassType)
        {
            switch (p46ClassType)
            {
                case P46ClassType2.B:
                    return FullPaymentSubmissionEmployeeEmploymentStarterStartDec.B;
                case P46ClassType2.C:
                    return FullPaymentSubmissionEmployeeEmploymentStarterStartDec.C;
                default:
                    return FullPaymentSubmissionEmployeeEmploymentStarterStartDec.A;
            }
        }
    }
}
