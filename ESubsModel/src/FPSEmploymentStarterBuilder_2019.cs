/*
 * Builds the starter section of a full payment submission from FPSEmploymentStarterData, or
 * returns null when there is no starter. Build fills the result in one initializer through private
 * helpers that each return either null or an object, depending on the input. BuildSeconded then
 * sets the secondment choice through BuildStarterSecondedStatus. StudentLoan is always set to Y,
 * and whether it counts is carried only by its Specified flag.
 */
using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
    public class FPSEmploymentStarterBuilder_2019 : IFPSEmploymentStarterBuilder
    {
        /// <summary>
        /// Build a representation of employment starter details
        /// </summary>
        /// <param name="starter"></param>
        /// <returns></returns>
        public FullPaymentSubmissionEmployeeEmploymentStarter Build(FPSEmploymentStarterData starter)
        {
            // StartDate is always marked specified. StartDec is always computed but marked only
            // when the declaration is not X.
            if (starter != null)
            {
                return new FullPaymentSubmissionEmployeeEmploymentStarter
                {
                    StartDate = starter.StartDate,
                    StartDateSpecified = true,
                    StartDec = BuildStarterDeclaration(starter.StarterDeclaration),
                    StartDecSpecified = IsStarterDecSpecified(starter.StarterDeclaration),
                    StudentLoan = FullPaymentSubmission_YesType.Y,
                    StudentLoanSpecified = starter.StudentLoanIndicator,
                    Seconded = BuildSeconded(starter),
                    OccPension = BuildOccupationalPension(starter.OccupationalPension),
                    StatePension = BuildStatePension(starter.StatePension)
                };
            }
            return null;
        }

        /// <summary>
        /// Returns null for missing data, and also when the rounded amount fails AtLeastAPenny, so
        /// a pension that rounds to zero is left out entirely rather than sent as zero.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterStatePension BuildStatePension(FPSPensionData pension)
        {
            if (pension != null)
            {
                decimal amount = MonetaryCalculator.ToNearestPenny(pension.Amount);

                if (MonetaryCalculator.AtLeastAPenny(amount))
                {
                    return new FullPaymentSubmissionEmployeeEmploymentStarterStatePension()
                    {
                        Amount = amount,
                        BereavedSpecified = pension.Bereaved
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Follows the same rules as BuildStatePension, applied to the occupational pension.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterOccPension BuildOccupationalPension(FPSPensionData pension)
        {
            if (pension != null)
            {
                decimal amount = MonetaryCalculator.ToNearestPenny(pension.Amount);

                if (MonetaryCalculator.AtLeastAPenny(amount))
                {
                    return new FullPaymentSubmissionEmployeeEmploymentStarterOccPension()
                    {
                        Amount = amount,
                        BereavedSpecified = pension.Bereaved
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null unless the starter is flagged as seconded. The citizen and EPM6 inputs set
        /// only their Specified markers, and the choice element is decided afterwards on the same
        /// object.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterSeconded BuildSeconded(FPSEmploymentStarterData starter)
        {
            if (starter.Seconded)
            {
                FullPaymentSubmissionEmployeeEmploymentStarterSeconded seconded = new FullPaymentSubmissionEmployeeEmploymentStarterSeconded()
                {
                    EEACitizenSpecified = starter.EEACommCit,
                    EPM6Specified = starter.EPM6
                };

                BuildStarterSecondedStatus(seconded, starter.SecondedStatus);

                return seconded;
            }
            return null;
        }

        /// <summary>
        /// Partial, Full and NA select CoverPartialDuties, CoverFullDuties and AllMedicalStaff and
        /// mark the choice specified. Any other status marks it unspecified and leaves
        /// ItemElementName at its default.
        /// </summary>
        private void BuildStarterSecondedStatus(FullPaymentSubmissionEmployeeEmploymentStarterSeconded secondment, SecondedStatus1 status)
        {
            switch (status)
            {
                case SecondedStatus1.Partial:
                    secondment.ItemElementName = ItemChoiceType2.CoverPartialDuties;
                    secondment.ItemSpecified = true;
                    break;
                case SecondedStatus1.Full:
                    secondment.ItemElementName = ItemChoiceType2.CoverFullDuties;
                    secondment.ItemSpecified = true;
                    break;
                case SecondedStatus1.NA:
                    secondment.ItemElementName = ItemChoiceType2.AllMedicalStaff;
                    secondment.ItemSpecified = true;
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
        /// A, B and C map to themselves; X and any other value fall back to A, and for X this is
        /// paired with the unspecified flag from IsStarterDecSpecified.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterStartDec BuildStarterDeclaration(P46ClassType2 p46ClassType)
        {
            switch (p46ClassType)
            {
                case P46ClassType2.A:
                    return FullPaymentSubmissionEmployeeEmploymentStarterStartDec.A;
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
