/*
 * Validates P46 MOV messages: schema error handlers are scoped to the P46 element, and the
 * business-rule step only cleanses each record's address lines, skipping a null P46 array.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P46FormValidator : MOVFormValidator
    {
        public P46FormValidator(int inYearSchema, IGovTalkHeaderValidator govTalkHeaderValidator) :
            base(inYearSchema, govTalkHeaderValidator)
        {
        }

        protected override string EmployeeRootNodeName
        {
            get { return "P46"; }
        }

        protected override void ValidateAgainstBusinessRules(MOV.IRenvelopeInYearMovements movements, IValidationResults validationResults)
        {
            if (movements.P46 != null)
            {
                foreach (var p46 in movements.P46)
                {
                    CleanseAddress(p46.Address);
                }
            }
        }
    }
}
