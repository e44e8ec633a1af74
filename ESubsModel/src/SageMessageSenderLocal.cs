/*
 * Answers a message by loading a stored response from disk instead of sending it: Send ignores uri
 * and timeout and deserializes the file that SageMessageFileName names for the message type, under
 * ResponseMessagePath.
 */
namespace ESubs.Model
{
    using System;
    using System.IO;
    using ESubs.Model.Interfaces;

    public class SageMessageSenderLocal : MessageSender<SageTalkMessage>
    {
        public string ResponseMessagePath { get; private set; }

        public SageMessageSenderLocal(string responseMessagePath) : base(String.Empty)
        {
            ResponseMessagePath = responseMessagePath;
        }

        public override SageTalkMessage Send(SageTalkMessage message, string uri, int timeout)
        {
            SageTalkMessage responseMessage = null;

            try
            {
                responseMessage =
                    XmlUtilities.FromFile<SageTalkMessage>(Path.Combine(ResponseMessagePath,
                                                                        SageMessageFileName.GetResponseFileName(
                                                                            message.MessageTypeEnum)));
            }
            catch (Exception exception)
            {
                // A null message makes the try block throw before any file is read, so the log
                // says the type is unknown; any read failure returns null.
                var errorMsg = message == null ? "Message type not known" : SageMessageFileName.GetResponseFileName(message.MessageTypeEnum);
                Logger.Log(exception, "Failed to read local sage message response - " + errorMsg);
            }

            return responseMessage;
        }
    }
}
