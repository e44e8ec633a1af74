/*
 * Proxy tied to the EAS form type with no subtype; the per-year EAS loaders are registered on it
 * through the base class.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASFileLoaderProxy : SubmissionFileLoaderProxy
    {
        public override CompositeFormType CompositeFormType
        {
            get
            {
                return new CompositeFormType(OutgoingFormType.EAS, OutgoingFormSubType.None, "");
            }
        }
    }
}
