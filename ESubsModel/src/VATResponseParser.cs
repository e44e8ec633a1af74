/*
 * Uses the payment notification narrative from a VAT declaration success response as the success
 * message.
 */
using System;

namespace ESubs.Model
{
    public class VATResponseParser : HmrcDefaultResponseParser
    {
        protected override string GetSuccessMessage(GovTalkMessage response)
        {
            try
            {
                var successResponse = XmlUtilities.FromString<Success.SuccessResponse>(GetBody(response));
                var vatResponse = XmlUtilities.FromXmlElement<eVATResponse.VATDeclarationResponse>(successResponse.ResponseData);
                var notification = vatResponse.Body.PaymentNotification;
                if (notification != null)
                {
                    return notification.Narrative;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "Failed to parse HMRC VAT response");
            }
            // Reached when the notification is absent or any parsing step threw and was logged;
            // the base parser's message is used instead.
            return base.GetSuccessMessage(response);
        }
    }
}
