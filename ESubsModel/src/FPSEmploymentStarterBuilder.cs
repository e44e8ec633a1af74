/*
 * Turns the starter data read from a provider into the starter section of a full payment
 * submission, or returns null when there is no starter data. Build fills the section directly and
 * hands the pension, secondment and starter declaration parts to private helpers. Each helper
 * returns null when its part is absent, so that part is left out. Wherever the section pairs a
 * value with a Specified flag, the flag is what marks an optional field as present.
 */
using ESubs.Model.Interfaces;
using FPS;

namespace ESubs.Model
{
    public class FPSEmploymentStarterBuilder : IFPSEmploymentStarterBuilder
    {
        /// <summary>
        /// Null input gives null output. Otherwise StartDateSpecified is always true, so a start
        /// date is always marked present, even one the reader has filtered.
        /// </summary>
        public FullPaymentSubmissionEmployeeEmploymentStarter Build(FPSEmploymentStarterData starter)
        {
            if (starter != null)
            {
                // StudentLoan is always yes, and StudentLoanSpecified follows the indicator, so a
                // false indicator leaves the field unmarked rather than set to no. StartDec and
                // StartDecSpecified come from the same declaration, so Unknown gives A but marks
                // it absent.
                var employmentStarter = new FullPaymentSubmissionEmployeeEmploymentStarter
                {
                    StartDate = starter.StartDate,
                    StartDateSpecified = true,
                    StartDec = BuildStarterDeclaration(starter.StarterDeclaration),
                    StartDecSpecified = IsStarterDecSpecified(starter.StarterDeclaration),
                    StudentLoan = FullPaymentSubmission_YesType.yes,
                    StudentLoanSpecified = starter.StudentLoanIndicator,
                    Seconded = BuildSeconded(starter),
                    OccPension = BuildOccupationalPension(starter.OccupationalPension),
                    StatePension = BuildStatePension(starter.StatePension)

                };

                return employmentStarter;
            }

            return null;
        }

        /// <summary>
        /// Gives null for a missing pension or one whose rounded amount fails the penny check.
        /// BereavedSpecified copies the Bereaved flag.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterStatePension BuildStatePension(FPSPensionData pension)
        {
            if (pension != null)
            {
                // The amount is rounded first so that the check and the stored Amount see the same
                // value.
                var amount = MonetaryCalculator.ToNearestPenny(pension.Amount);
                
                if (MonetaryCalculator.AtLeastAPenny(amount))
                {
                    return new FullPaymentSubmissionEmployeeEmploymentStarterStatePension
                    {
                        Amount = amount,
                        BereavedSpecified = pension.Bereaved
                    };
                }
            }

            return null;

        }

        /// <summary>
        /// Uses the same rounding, penny check and null rules as the state pension builder, but
        /// returns the occupational pension type.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterOccPension BuildOccupationalPension(FPSPensionData pension)
        {
            if (pension != null)
            {
                var amount = MonetaryCalculator.ToNearestPenny(pension.Amount);

                if (MonetaryCalculator.AtLeastAPenny(amount))
                {
                    return new FullPaymentSubmissionEmployeeEmploymentStarterOccPension
                    {
                        Amount = amount,
                        BereavedSpecified = pension.Bereaved
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// This dereferences starter without a null check, so it relies on Build having rejected
        /// null first.
        /// </summary>
        private FullPaymentSubmissionEmployeeEmploymentStarterSeconded BuildSeconded(FPSEmploymentStarterData starter)
        {
            // When the starter is not seconded, the whole secondment element is left null, and
            // EPM6, the EEA flag and SecondedStatus are ignored.
            if (starter.Seconded)
            {
                var secondment = new FullPaymentSubmissionEmployeeEmploymentStarterSeconded
                {
                    EEACitizenSpecified = starter.EEACommCit,
                    EPM6Specified = starter.EPM6,
                };

                // The status is applied after construction because it sets two related fields on
                // the new object.
                BuildStarterSecondedStatus(secondment, starter.SecondedStatus);

                return secondment;
            }

            return null;
        }

        /// <summary>
        /// Chooses which choice element the secondment carries. Single maps to Gross, Multiple to
        /// Taxable and Unknown to NotKnown. For example, Multiple sets ItemElementName to Taxable
        /// and marks it present.
        /// </summary>
        private void BuildStarterSecondedStatus(FullPaymentSubmissionEmployeeEmploymentStarterSeconded secondment, SecondedStatus1 status)
        {
            switch (status)
            {
                case SecondedStatus1.Single:
                    secondment.ItemElementName = ItemChoiceType2.Gross;
                    secondment.ItemSpecified = true;
                    break;
                case SecondedStatus1.Multiple:
                    secondment.ItemElementName = ItemChoiceType2.Taxable;
                    secondment.ItemSpecified = true;
                    break;
                case SecondedStatus1.Unknown:
                    secondment.ItemElementName = ItemChoiceType2.NotKnown;
                    secondment.ItemSpecified = true;
                    break;
                // Any other status leaves ItemElementName at its default but marks the choice
                // absent.
                default:
                    secondment.ItemSpecified = false;
                    break;
            }
        }

        /// <summary>
        /// Only the Unknown value counts as no declaration. A, B, C and any other value count as
        /// specified.
        /// </summary>
        private bool IsStarterDecSpecified(P46ClassType2 p46ClassType)
        {
            return p46ClassType != P46ClassType2.Unknown;
        }

        /// <summary>
        /// Maps A, B and C directly. Unknown and any other value fall back to A, which
        /// IsStarterDecSpecified marks absent only for Unknown.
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
