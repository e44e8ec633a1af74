/*
 * Holds the state of one outgoing HMRC form: its type, the built GovTalk message, the results of
 * the gather and build stages, and whether it may be submitted with an accompanying message.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;

namespace ESubs.Model
{
    public class HmrcForm
    {
        /// <summary>
        /// Both argument objects start non-null and CanSubmit starts true, so a form is submittable
        /// until something clears it.
        /// </summary>
        public HmrcForm()
        {
            GatherDataCompleteEventArgs = new GatherDataCompleteArgs();
            BuildFormCompleteArgs = new BuildFormCompleteArgs();
            CanSubmit = true;
        }

        public bool CanSubmit { get; set; }
        public string CanSubmitMessage { get; set; }
        public OutgoingFormType FormType { get; set; }
        public GovTalkMessage Message { get; set; }
        public GatherDataCompleteArgs GatherDataCompleteEventArgs { get; set; }
        public BuildFormCompleteArgs BuildFormCompleteArgs { get; set; }
    }
}
