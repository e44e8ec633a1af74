/*
 * Proxy tied to the FPS form type with the FPSA subtype; year loaders are registered through the
 * base class.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSAFileLoaderProxy : SubmissionFileLoaderProxy
    {
        public override CompositeFormType CompositeFormType
        {
            get
            {
                return new CompositeFormType(OutgoingFormType.FPS, OutgoingFormSubType.FPSA, "");
            }
        }
    }
}
