using System.Collections.Generic;
using ESubs.Model.Interfaces;
using Success;

namespace ESubs.Model
{
    /// <summary>
    /// Fallback parser for form types with no parser of their own; it adds no business-rule errors
    /// of its own.
    /// </summary>
    public class HmrcDefaultResponseParser : HmrcResponseParser
    {
        protected override string GetSuccessMessage(GovTalkMessage response)
        {
            string body = GetBody(response);

            if (!string.IsNullOrEmpty(body))
            {
                SuccessResponse successResponse = XmlUtilities.FromString<SuccessResponse>(body);

                if (successResponse != null)
                {
                    // The IRmark receipt message is preferred, and the generic message list is
                    // tried only when no receipt is present.
                    if (successResponse.IRmarkReceipt != null && successResponse.IRmarkReceipt.Message != null)
                    {
                        return successResponse.IRmarkReceipt.Message.Value;
                    }
                    //This will not be hit as GovTalkErrors aren't returned by the Gateway Service but it's here for tidyness
                    else if (successResponse.Message != null && successResponse.Message.Length > 0)
                    {
                        // Only the first message is used when several are returned.
                        return successResponse.Message[0].Value;
                    }
                }
            }

            // A fixed placeholder comes back whenever the body is empty, fails to parse, or holds
            // no message.
            return "None.";
        }

        /// <summary>
        /// The default parser has no customised business rule errors
        /// </summary>
        /// <param name="errorResponse"></param>
        /// <returns></returns>
        protected override List<SubmissionError> GetCustomisedBusinessRuleErrors(ErrorResponse errorResponse)
        {
            return new List<SubmissionError>();
        }
    }
}
