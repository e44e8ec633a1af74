/*
 * Proxy tied to the EPS form type with the EPSInYear subtype; year loaders are registered through
 * the base class.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSInYearFileLoaderProxy : SubmissionFileLoaderProxy
    {
        public override CompositeFormType CompositeFormType
        {
            get
            {
                return new CompositeFormType(OutgoingFormType.EPS, OutgoingFormSubType.EPSInYear, "");
            }
        }
    }
}
