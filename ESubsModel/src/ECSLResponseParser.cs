/*
 * Converts HMRC EC Sales List replies into user-facing text by overriding two hooks of
 * HmrcResponseParser. A success reply becomes a summary message that compares acknowledged lines
 * with submitted lines. A business-rule error reply becomes a list of SubmissionError entries, one
 * per error status on each sale line.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class ECSLResponseParser : HmrcResponseParser
    {
        protected override string GetSuccessMessage(GovTalkMessage response)
        {
            var successResponse = XmlUtilities.FromString<Success.SuccessResponse>(HmrcResponseParser.GetBody(response));
            var acknowledgementType = XmlUtilities.FromXmlElement<ECSLResponse.EuropeanSalesDeclarationResponse>(successResponse.ResponseData);

            // "Submitted" is taken as the number of sale lines echoed back in the response, and
            // "acknowledged" is HMRC's own total.
            var totalNumberAcknowledged = int.Parse(acknowledgementType.Body.TotalNumberOfAcknowledgedLines);
            var totalNumberSubmitted = acknowledgementType.Body.EuropeanSaleResponse.Length;

            var message = "All EC Sales Lines were successfully submitted.";

            // For example, 10 lines returned with 8 acknowledged gives "Of the 10 submitted, 8 ...
            // acknowledged and 2 failed" plus the acknowledged sales total.
            if (totalNumberAcknowledged != totalNumberSubmitted)
            {
                message = string.Format("Of the {0} submitted, {1} EC Sales Lines were acknowledged and {2} failed.  The total sales acknowledged by HMRC is £{3}.",
                    totalNumberSubmitted, totalNumberAcknowledged, (totalNumberSubmitted - totalNumberAcknowledged), acknowledgementType.Body.TotalValueOfAcknowledgedSales);
            }

            return message;
        }
        
        protected override List<SubmissionError> GetCustomisedBusinessRuleErrors(ErrorResponse errorResponse)
        {
            var customisedErrors = new List<SubmissionError>();
            var any = errorResponse.Application.Any;
            // A reply with no application detail produces an empty list rather than an error.
            if (any == null || any.Length == 0) return customisedErrors;

            // Only the first application element is read; any further elements are ignored.
            var viewable = XmlUtilities.FromXmlElement<ECSLError.EuropeanSalesDeclarationError>(any[0]);

            foreach (var europeanSaleResponse in viewable.Body.EuropeanSaleResponse)
            {
                var europeanSale = europeanSaleResponse.EuropeanSale;

                // Every status item is cast to an error type, and each one becomes its own entry.
                // A line with two errors therefore yields two entries sharing the same submitter's
                // reference.
                foreach (var status in (object[]) europeanSaleResponse.Status.Items)
                {
                    var error = new SubmissionError
                                    {
                                        Number = "sgc1023",
                                        Location = "Submitters Reference: " + europeanSale.SubmittersReference,
                                        Description = XmlUtilities.StringFromEnum((ECSLError.EuropeanSaleResponseTypeStatusError) status)
                                    };
                    customisedErrors.Add(error);
                }
            }

            return customisedErrors;
        }
    }
}
