/*
 * Asks a remote service whether a newer client build exists. Check builds an update-check message
 * from the product details through the injected factory and sends it through the injected sender.
 * It then reads the update text and status from the reply, wrapped in MessageResultVersionCheck.
 * Any failure along that path becomes a default answer instead of an exception.
 */
using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model
{
    public class ClientVersionChecker
    {
        private readonly ISageMessageFactory _messageFactory;
        private readonly IMessageSender<SageTalkMessage> _messageSender;

        public ClientVersionChecker(ISageMessageFactory messageFactory, IMessageSender<SageTalkMessage> messageSender)
        {
            _messageFactory = messageFactory;
            _messageSender = messageSender;
        }

        public VersionUpdateStatus Check(ProductFamilyType productType, string productName, Version productVersion, out string updateMessage)
        {
            try
            {
                // Brand id, serial number and expiry date are fixed here rather than taken from
                // callers, so every check sends the same three values.
                var brandId = "666";
                var serialNo = "***";
                var producerExpiryDate = new DateTime(2099, 12, 31);

                var messageFactory = _messageFactory;
                var message = messageFactory.CreateUpdateCheckMessage(productType, productName, productVersion, brandId, serialNo, producerExpiryDate);

                var messageResult = new MessageResultVersionCheck(_messageSender.Send(message));
                updateMessage = messageResult.UpdateMessage;
                return messageResult.UpdateStatus;
            }
            catch (Exception)
            {
                // Any exception from building, sending or parsing ends up here, so callers get an
                // empty message and the Check status rather than an error.
                updateMessage = string.Empty;
                return VersionUpdateStatus.Check;
            }
        }
    }
}
