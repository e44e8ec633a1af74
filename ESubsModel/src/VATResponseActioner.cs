/*
 * Copies the outcome of an HMRC VAT declaration response into the response handler held in the
 * submission's VAT data, then triggers that handler. Action pulls the VATDeclarationResponse
 * element out of the GovTalk message and deserializes it. It then copies the period and currency
 * from the header, followed by references, payment details and notes from the body. The handler's
 * Action is called last, and when no handler is set the response is never parsed.
 */
using ESubs.Model.Interfaces;
using System.Xml;
using eVATResponse;

namespace ESubs.Model
{
	/// <summary>
	/// Action invoked on a response message from HMRC
	/// </summary>
	public class VATResponseActioner : IHmrcResponseActioner
	{
		/// <summary>
		/// Acts on a response message from HMRC.
		/// </summary>
		/// <param name="submissionData">The original submission data.</param>
		/// <param name="responseMessage">The response message received from HMRC.</param>
		public void Action(ISubmissionData submissionData, GovTalkMessage responseMessage)
		{
			// ClientData and VATData must be non-null at this point, and a null handler turns the
			// whole method into a no-op.
			IVATReturnResponseAction1 response = submissionData.ClientData.VATData.ResponseHandler;
			if (response != null)
			{
				VATDeclarationResponse vatResponseMessage = XmlUtilities
					.FromString<VATDeclarationResponse>(GetResponse(responseMessage).InnerXml);

				CopyHeaderDateFromResponse(vatResponseMessage.Header, response);
				CopyBodyDataFromResponse(vatResponseMessage.Body, response);

				// This runs only after both copy steps, so the handler sees every field filled
				// from this response.
				response.Action();
			}
		}

		/// <summary>
		/// Gets the VATDeclarationResponse node from the response XML. The node is returned as its own XML document.
		/// </summary>
		/// <param name="response">The response message from HMRC.</param>
		private static XmlDocument GetResponse(GovTalkMessage response)
		{
			// The returned document stays empty when the message has no body or contains no
			// VATDeclarationResponse element.
			XmlDocument returnXml = new XmlDocument();
			try
			{
				if (response.Body != null)
				{
					var responseXml = XmlUtilities.ToXmlDocument<GovTalkMessage>(response);
					XmlNodeList returnNodes = responseXml.GetElementsByTagName("VATDeclarationResponse");
					if (returnNodes != null && returnNodes.Count > 0)
					{
						// The first match is imported as a deep copy because a node owned by the
						// serialized message document cannot be appended to a different document.
						XmlNode returnNode = returnXml.ImportNode(returnNodes[0], true);
						returnXml.AppendChild(returnNode);
					}
				}
			}
			catch (System.NullReferenceException exception)
			{
				// Only a NullReferenceException is caught here; it is logged and whatever document
				// was built so far is returned.
				Logger.Log(exception, "Error retrieving VATDeclarationResponse element from HMRC response message.");
			}
			return returnXml;
		}

		private static void CopyHeaderDateFromResponse(VATDeclarationResponseHeader header, IVATReturnResponseAction1 responseAction)
		{
			// Period dates are overwritten only when the response marks them as present; otherwise
			// the handler keeps its earlier values.
			if (header.VATPeriod.PeriodStartDateSpecified)
			{
				responseAction.PeriodStart = header.VATPeriod.PeriodStartDate;
			}
			if (header.VATPeriod.PeriodEndDateSpecified)
			{
				responseAction.PeriodEnd = header.VATPeriod.PeriodEndDate;
			}


			responseAction.CurrencyCode = header.CurrencyCode;
		}

		private static void CopyBodyDataFromResponse(VATDeclarationResponseBody body, IVATReturnResponseAction1 responseAction)
		{
			responseAction.PaymentDueDate = body.PaymentDueDate;
			responseAction.HMRCReference = body.VATDeclarationReference;
			// In this custom format the '/' and ':' characters are replaced by the current
			// culture's date and time separators.
			responseAction.ReceiptTime = body.ReceiptTimestamp.ToString("dd/MM/yyyy HH:mm:ss");

		    var paymentNotification = body.PaymentNotification;
			if(paymentNotification != null)
			{
				responseAction.Narrative = ((NotificationType)paymentNotification).Narrative;
				responseAction.NetVAT = (double)paymentNotification.NetVAT;
			   
			    // The runtime type of the payment Item decides ReceiptType. Only direct debit adds
			    // a collection date and only a payment request adds the instruction status. Any
			    // other type, including a null Item, throws XmlException before the handler is
			    // called.
			    if (paymentNotification.Item is DirectDebitPaymentStatusType)
			    {
			        var chargerStatus = paymentNotification.Item as DirectDebitPaymentStatusType;
			        responseAction.ReceiptType = VATReturnResponseType1.DirectDebit;
			        responseAction.PaymentCollectionDate = chargerStatus.CollectionDate;
			    }
			    else if (paymentNotification.Item is PaymentRequestType)
			    {
			        var chargerStatus = paymentNotification.Item as PaymentRequestType;
			        responseAction.ReceiptType = VATReturnResponseType1.PaymentRequest;
			        responseAction.DDInstructionStatus = XmlUtilities.StringFromEnum(chargerStatus.DirectDebitInstructionStatus);
			    }
			    else if (paymentNotification.Item is NilPaymentIndicatorType)
			    {
			        responseAction.ReceiptType = VATReturnResponseType1.NilPayment;
			    }
			    else if (paymentNotification.Item is RepaymentIndicatorType)
			    {
			        responseAction.ReceiptType = VATReturnResponseType1.Repayment;

                }
                else
                    throw new XmlException("unsupported paymentNotificationType.Item");
			}

            // Only the first information notification's narrative is kept; a null or empty array
            // leaves ExtraInformation unchanged.
            if (body.InformationNotification != null && body.InformationNotification.Length > 0)
		    {
                NotificationType informationNotification = body.InformationNotification[0];
		        responseAction.ExtraInformation = informationNotification.Narrative;
		    }
        }
	}
}
