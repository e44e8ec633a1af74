/*
 * Proxy tied to the EPS form type with the EPSEndOfYear subtype; year loaders are registered
 * through the base class.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSEndOfYearFileLoaderProxy : SubmissionFileLoaderProxy
    {
        public override CompositeFormType CompositeFormType
        {
            get
            {
                return new CompositeFormType(OutgoingFormType.EPS, OutgoingFormSubType.EPSEndOfYear, "");
            }
        }
    }
}
