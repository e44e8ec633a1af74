/*
 * Names EYU as the composite form type, with no subtype and an empty string, and builds a new
 * value on each read.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUFileLoaderProxy : SubmissionFileLoaderProxy
    {
        public override CompositeFormType CompositeFormType
        {
            get
            {
                return new CompositeFormType(OutgoingFormType.EYU, OutgoingFormSubType.None,"");
            }
        }
    }
}
