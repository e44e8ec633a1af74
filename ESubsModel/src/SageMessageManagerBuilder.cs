/*
 * Chooses the message manager for a configuration. Bypassing messaging gives the offline manager.
 * Otherwise a SageMessageManager is built from a factory, a sender, a background worker and a file
 * handler chosen by the test and local-message flags.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public static class SageMessageManagerBuilder
    {
        public static ISageMessageManager Build(IConfigurationData data)
        {
            ISageMessageManager result = null;

            // When bypass is set, the test and local flags are never read.
            if (data.BypassSageMessaging)
            {
                result = new SageMessageManagerOffline();
            }
            else
            {
                IMessageSender<ESubs.Model.Interfaces.SageTalkMessage> messageSender = new SageMessageSender();
                IXmlFileHandler xmlFileHandler = new XmlFileHandlerNull();
                // Test submissions get the plain text file handler. The local flag switches only
                // the sender, so both flags can apply together.
                if (data.TestSubmission)
                {
                    xmlFileHandler = new XmlFileHandlerPlainText();
                }

                if (data.UsingLocalSageMessages)
                {
                    messageSender = new SageMessageSenderLocal(data.LocalSageMessageLocation);
                }

                result = new SageMessageManager(new SageMessageFactory(), messageSender, new MessageBackgroundWorker(), xmlFileHandler);
            }

            return result;
        }
    }
}
