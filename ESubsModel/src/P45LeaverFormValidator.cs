/*
 * Validates P45 leaver submissions against the in-year schema, whose employee entries are P45Part1
 * elements.
 */
using ESubs.Model.Interfaces;
using MOV;


namespace ESubs.Model
{
    public class P45LeaverFormValidator : MOVFormValidator
    {
        public P45LeaverFormValidator(int inYearSchema, IGovTalkHeaderValidator govTalkHeaderValidator) : base(inYearSchema, govTalkHeaderValidator)
        {
        }

        protected override string EmployeeRootNodeName
        {
            get { return "P45Part1"; }
        }

        /// <summary>
        /// The only business rule is address cleansing for each P45Part1; a message without them
        /// passes through unchanged.
        /// </summary>
        protected override void ValidateAgainstBusinessRules(IRenvelopeInYearMovements movements, IValidationResults validationResults)
        {
            if (movements.P45Part1 != null)
            {
                foreach (P45Part1 p45Part1 in movements.P45Part1)
                {
                    CleanseAddress(p45Part1.Address);
                }
            }
        }
    }
}
