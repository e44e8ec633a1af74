/*
 * Holds the outcome of the initial message: whether submission may go ahead, text to show and a
 * URL. Defaults allow submission with empty text, and a non-null message overwrites all three from
 * its Response.
 */
namespace ESubs.Model
{
    using ESubs.Model.Interfaces;

    public class MessageResultInitial : IMessageResultInitial
    {
        public bool MaySubmit { get; set; }

        public string Information { get; set; }

        public string IRUrl { get; set; }

        public MessageResultInitial()
        {
            MaySubmit = true;
            Information = IRUrl = string.Empty;
        }

        public MessageResultInitial(SageTalkMessage message) : this()
        {
            if (message != null)
            {
                MaySubmit = System.Convert.ToBoolean(message.Response.MaySubmit);
                Information = message.Response.ErrorText;
                IRUrl = message.Response.IRURL;
            }
        }

    }
}
