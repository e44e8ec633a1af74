/*
 * Copies the details of an accepted EC Sales List submission from an HMRC GovTalk response into
 * the client's response handler, then calls the handler's Action. Action pulls the
 * EuropeanSalesDeclarationResponse element into a document of its own and deserialises it. It
 * copies the header due date and the body totals, then walks the response lines in step with the
 * handler's iterator, setting each line's fields and result. No response is parsed when the client
 * has no handler set.
 */
using System;
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Class to perform the actions on the object(s) passed to it.
    /// For HMRC 'EC Sales Lists' the action performed is to copy the relevant response data into a data output object.
    /// </summary>
    public class ECSLResponseActioner : IHmrcResponseActioner
    {
        /// <summary>
        /// Responsible for performing the various actions required in order to respond to a successful HMRC submission
        /// </summary>
        /// <param name="submissionData"></param>
        /// <param name="responseMessage"></param>
        public void Action(ISubmissionData submissionData, GovTalkMessage responseMessage)
        {
            // With no handler set there is nothing to receive the data, so the response is not
            // even parsed.
            var responseAction = submissionData.ClientData.ECSLData.ResponseHandler;
            if (responseAction == null)
                return;

            // GetResponse yields an empty document when the element is absent, giving an empty
            // InnerXml string here.
            var response = GetResponse(responseMessage).InnerXml;
            var eD5Response = XmlUtilities.FromString<ECSLResponse.EuropeanSalesDeclarationResponse>(response);
            
            CopyHeaderDataFromResponse(eD5Response.Header, responseAction);
            CopyBodyDataFromResponse(eD5Response.Body, responseAction);
            // Runs only after the header, totals and every matched line have been copied, so the
            // handler sees the complete data.
            responseAction.Action();
        }

        /// <summary>
        /// Returns a new document holding a deep copy of the first EuropeanSalesDeclarationResponse
        /// element in the reply's namespace. It returns an empty document when the Body is null,
        /// the element is missing, or a NullReferenceException is raised and logged.
        /// </summary>
        private static XmlDocument GetResponse(GovTalkMessage response) 
        {
            var responseDocument = new XmlDocument();
            try
            {
                // Only a response with an accepted Body will contain the EuropeanSalesDeclarationResponse
                if (response.Body != null)
                {
                    var responseNodes = XmlUtilities.ToXmlDocument(response).GetElementsByTagName("EuropeanSalesDeclarationResponse",
                                                                                "http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1");
                    if (responseNodes != null && responseNodes.Count > 0)
                    {
                        // ImportNode is needed because the found node belongs to a different
                        // XmlDocument and cannot be appended here directly.
                        var responseNode = responseDocument.ImportNode(responseNodes[0], true);
                        responseDocument.AppendChild(responseNode);
                    }
                }
            }
            catch (NullReferenceException e)
            {
                Logger.Log(e, "Error retrieving EuropeanSalesDeclarationResponse element from HMRC response message.");
            }

            return responseDocument;
        }

        private static void CopyHeaderDataFromResponse(ECSLResponse.EuropeanSalesDeclarationHeaderType header, IECSalesListAction1 responseAction)
        {
            // The due date comes from whichever period type the header holds, quarterly or
            // monthly; any other item type leaves DueDate unset.
            if (header.Item is ECSLResponse.TaxQuarterType)
            {
                var x = (ECSLResponse.TaxQuarterType) header.Item;
                responseAction.DueDate = x.DueDate;
                return;
            }

            if (header.Item is ECSLResponse.TaxMonthlyPeriodType)
            {
                var x = (ECSLResponse.TaxMonthlyPeriodType) header.Item;
                responseAction.DueDate = x.DueDate;
            }
        }
        
        private static void CopyBodyDataFromResponse(ECSLResponse.EuropeanSalesDeclarationResponseBody body, IECSalesListAction1 responseAction)
        {
            responseAction.DeclarationReference = body.DeclarationReference;
            responseAction.ReceiptTimestamp = body.ReceiptTimestamp.ToString("yyy-MM-ddTHH:mm:ss");
            // Both totals arrive as strings and are parsed to integers, so a value that is not a
            // whole number throws here.
            responseAction.SuccessfulLineCount = int.Parse(body.TotalNumberOfAcknowledgedLines);
            responseAction.TotalAcknowledgedSales = int.Parse(body.TotalValueOfAcknowledgedSales);

            var moveNext = responseAction.Iterator.MoveFirst();
            // Pairs the i-th response line with the iterator's i-th position and stops when either
            // runs out. For example, 5 response lines and 3 iterator positions copy only 3 lines.
            for (var i = 0; i < body.EuropeanSaleResponse.Length && moveNext; moveNext = responseAction.Iterator.MoveNext(), i++)
            {
                var europeanSaleResponse = body.EuropeanSaleResponse[i];

                CopyEuropeanSaleDataFromResponse(responseAction, europeanSaleResponse);
            }
        }

        private static void CopyEuropeanSaleDataFromResponse(IECSalesListAction1 responseAction, ECSLResponse.EuropeanSaleResponseType europeanSaleResponse)
        {
            var europeanSale = europeanSaleResponse.EuropeanSale;
            responseAction.SubmittersReference = europeanSale.SubmittersReference;
            responseAction.CountryCode = europeanSale.CountryCode;
            responseAction.CustomerVATRegNumber = europeanSale.CustomerVATRegistrationNumber;
            responseAction.TotalValueOfSupplies = MonetaryCalculator.ToNearestPenny(europeanSale.TotalValueOfSupplies);
            responseAction.TransactionIndicator = europeanSale.TransactionIndicator.ToString();

            // With no Status, the line's result is left as it was.
            if (europeanSaleResponse.Status != null)
            {
                // Each status item overwrites SubmissionLineResult, so the value kept is the one
                // for the last item. Error texts, however, are all added through AddStatus.
                var items = (object[]) europeanSaleResponse.Status.Items;
                foreach (var t in items)
                {
                    if (t is ECSLResponse.EuropeanSaleResponseTypeStatusError)
                    {
                        responseAction.SubmissionLineResult = ECSalesListAction2.SubmissionResult.Failure;
                        var error = (ECSLResponse.EuropeanSaleResponseTypeStatusError) t;
                        responseAction.AddStatus(XmlUtilities.StringFromEnum(error));
                        continue;
                    }

                    if (t is ECSLResponse.EuropeanSaleResponseTypeStatusAcknowledged)
                    {
                        responseAction.SubmissionLineResult = ECSalesListAction2.SubmissionResult.Success;
                        continue;
                    }

                    // Any status item that is neither an error nor an acknowledgement marks the
                    // line as unspecified.
                    responseAction.SubmissionLineResult = ECSalesListAction2.SubmissionResult.SubmissionResultNotSpecified;
                }
            }
        }
    }
}
