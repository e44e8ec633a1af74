/*
 * Turns HMRC GovTalk response messages into result objects for polling and for the end of a
 * submission, and builds the delete request that follows a response. ParseSubmissionResponse
 * branches on the header qualifier. A response goes through ParseSubmissionSuccess, which asks the
 * subclass for the success text and reads the IR mark and receipt from the first body element. An
 * error goes through GetErrors, which reads business-rule errors from the body or falls back to
 * gateway errors. Subclasses supply the success text and extra business-rule errors through the
 * two abstract methods, and the class keeps no instance state.
 */
namespace ESubs.Model
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using ESubs.Model.Interfaces;

    /// <summary>
    /// Class to contain definition and common parsing methods for the different GovTalk responses that ESubs can receive.
    /// </summary>
    public abstract class HmrcResponseParser : IHmrcResponseParser
    {
        /// <summary>
        /// Error number that makes a submission result UnknownCorrelationID; it is compared as a
        /// string with SubmissionError.Number, so only an exact text match counts.
        /// </summary>
        public const string HMRCErrorCorrelationID = "2000";

        /// <summary>
        /// Maps the header qualifier to a poll status: error and response map directly, and every
        /// other qualifier counts as an acknowledgement, whose ResponseEndPoint, when present,
        /// supplies WaitTime. Any exception, such as a missing header or a PollInterval that cannot
        /// convert to an int, is logged, and the args come back with whatever was set before it.
        /// </summary>
        public PollResultArgs CreatePollResult(GovTalkMessage response)
        {
            var resultArgs = new PollResultArgs();
            try
            {
                var qualifier = response.Header.MessageDetails.Qualifier;
                resultArgs.CorrelationID = response.Header.MessageDetails.CorrelationID;
                if (qualifier == GovTalkMessageHeaderMessageDetailsQualifier.error)
                {
                    resultArgs.Status = PollStatus.Error;
                }
                else
                {
                    if (qualifier == GovTalkMessageHeaderMessageDetailsQualifier.response)
                    {
                        resultArgs.Status = PollStatus.Response;
                    }
                    else
                    {
                        resultArgs.Status = PollStatus.Acknowledgement;
                        if (response.Header.MessageDetails.ResponseEndPoint != null)
                        {
                            resultArgs.WaitTime = Convert.ToInt32(response.Header.MessageDetails.ResponseEndPoint.PollInterval);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception, "Error creating PollResult from HMRC response");
            }

            return resultArgs;
        }

        /// <summary>
        /// Builds a delete request for the same Class and CorrelationID, with the response's
        /// EnvelopeVersion. The nested initializers have no new, so they set members on the Header
        /// and MessageDetails objects the new GovTalkMessage already holds rather than creating
        /// them.
        /// </summary>
        public GovTalkMessage CreateDeleteRequest(GovTalkMessage response)
        {
            return new GovTalkMessage
            {
                Header =
                     {
                         MessageDetails =
                             {
                                 Class = response.Header.MessageDetails.Class,
                                 Function = GovTalkMessageHeaderMessageDetailsFunction.delete,
                                 FunctionSpecified = true,
                                 CorrelationID = response.Header.MessageDetails.CorrelationID,
                                 Qualifier = GovTalkMessageHeaderMessageDetailsQualifier.request,
                                 TransformationSpecified = true,
                                 Transformation = GovTalkMessageHeaderMessageDetailsTransformation.XML
                             }
                     },
                EnvelopeVersion = response.EnvelopeVersion
            };
        }

        /// <summary>
        /// Copies the correlation ID and gateway timestamp, then lets the qualifier choose the
        /// success, error or acknowledgement path; any other qualifier gives FailHmrc. Exceptions
        /// are logged and the partly filled args are returned.
        /// </summary>
        public SubmissionResultArgs ParseSubmissionResponse(GovTalkMessage response)
        {
            var resultArgs = new SubmissionResultArgs();
            try
            {
                resultArgs.CorrelationID = response.Header.MessageDetails.CorrelationID;
                resultArgs.TimeStamp = response.Header.MessageDetails.GatewayTimestamp;

                var qualifier = response.Header.MessageDetails.Qualifier;
                switch (qualifier)
                {
                    case GovTalkMessageHeaderMessageDetailsQualifier.response:
                        ParseSubmissionSuccess(response, resultArgs);
                        break;
                    case GovTalkMessageHeaderMessageDetailsQualifier.error:
                        ParseSubmissionError(response, resultArgs);
                        break;

                    case GovTalkMessageHeaderMessageDetailsQualifier.acknowledgement:
                        ParseSubmissionDisconnected(resultArgs);
                        break;

                    default:
                        resultArgs.Result = SubmissionResult.FailHmrc;
                        Logger.Log(LogEntryType.Error, "Unexpected HMRC response message qualifier : " + qualifier +
                                                       " : Expected Response or Error.");
                        break;
                }

                // Checked after the switch so it overrides whatever result the qualifier produced,
                // even OK or FailHmrc.
                if (response.Disconnected)
                {
                    resultArgs.Result = SubmissionResult.Disconnected;
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception, "Failed to read HMRC response message at end of submission.");
            }

            return resultArgs;
        }

        /// <summary>
        /// Reads the endpoint with no checks, so the response's header must carry a
        /// ResponseEndPoint.
        /// </summary>
        public string GetResponseURI(GovTalkMessage response)
        {
            return response.Header.MessageDetails.ResponseEndPoint.Value;
        }

        /// <summary>
        /// Subclasses turn a successful response into the text stored in
        /// SubmissionResultArgs.Message.
        /// </summary>
        protected abstract string GetSuccessMessage(GovTalkMessage response);

        /// <summary>
        /// Subclasses return extra errors for a parsed ErrorResponse; they are appended after the
        /// standard ones and the list must not be null, because List.AddRange throws on null.
        /// </summary>
        protected abstract List<SubmissionError> GetCustomisedBusinessRuleErrors(ErrorResponse errorResponse);

        /// <summary>
        /// Returns the outer XML of the first body element only, or an empty string when there is
        /// no body or no element array; later elements are not read.
        /// </summary>
        protected static string GetBody(GovTalkMessage response)
        {
            if (response.Body != null && response.Body.Any != null)
            {
                return response.Body.Any[0].OuterXml;
            }

            return string.Empty;
        }

        private static void ParseSubmissionDisconnected(SubmissionResultArgs resultArgs)
        {
            resultArgs.Result = SubmissionResult.Disconnected;
        }

        /// <summary>
        /// Picks UnknownCorrelationID when any collected error carries HMRCErrorCorrelationID,
        /// otherwise FailHmrc, including when the list is empty.
        /// </summary>
        private void ParseSubmissionError(GovTalkMessage response, SubmissionResultArgs resultArgs)
        {
            resultArgs.Errors = GetErrors(response);

            if (HasUnknownCorrelationIDError(resultArgs.Errors))
            {
                resultArgs.Result = SubmissionResult.UnknownCorrelationID;
            }
            else
            {
                resultArgs.Result = SubmissionResult.FailHmrc;
            }
        }

        /// <summary>
        /// GetIRMark and GetIRMarkReceipt log their own failures and return empty strings, so a
        /// response lacking either still ends with Result set to OK.
        /// </summary>
        private void ParseSubmissionSuccess(GovTalkMessage response, SubmissionResultArgs resultArgs)
        {
            resultArgs.Message = GetSuccessMessage(response);
            resultArgs.IRMark = GetIRMark(response);
            resultArgs.IRMarkReceipt = GetIRMarkReceipt(response);
            resultArgs.Result = SubmissionResult.OK;
        }

        /// <summary>
        /// Stops at the first match; a list whose second entry has that number returns true without
        /// reading the rest.
        /// </summary>
        private bool HasUnknownCorrelationIDError(ReadOnlyCollection<SubmissionError> errors)
        {
            foreach (var error in errors)
            {
                if (error.Number == HMRCErrorCorrelationID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A non-empty body is read as an ErrorResponse of business-rule errors; when the body is
        /// empty or FromString yields null, the errors come from GovTalkDetails instead. The two
        /// sources are never combined.
        /// </summary>
        private ReadOnlyCollection<SubmissionError> GetErrors(GovTalkMessage response)
        {
            var errors = new List<SubmissionError>();
            var body = GetBody(response);
            ErrorResponse errorResponse = null;
            if (!string.IsNullOrEmpty(body))
            {
                errorResponse = XmlUtilities.FromString<ErrorResponse>(body);
            }

            if (errorResponse == null)
            {
                AddGatewayErrors(response, errors);
            }
            else
            {
                AddBusinessRuleErrors(errorResponse, errors);
            }

            return new ReadOnlyCollection<SubmissionError>(errors);
        }

        /// <summary>
        /// Emits one SubmissionError per text line, all sharing the error's Number, so an error
        /// with two text lines gives two entries; an error with no text gives one entry described
        /// as Unknown. Location is always empty on this path.
        /// </summary>
        private static void AddGatewayErrors(GovTalkMessage response, List<SubmissionError> errors)
        {
            foreach (var error in response.GovTalkDetails.GovTalkErrors)
            {
                if (error.Text != null)
                {
                    foreach (var errorText in error.Text)
                    {
                        errors.Add(new SubmissionError
                        {
                            Number = error.Number,
                            Location = string.Empty,
                            Description = errorText
                        });
                    }
                }
                else
                {
                    errors.Add(new SubmissionError
                    {
                        Number = error.Number,
                        Location = string.Empty,
                        Description = "Unknown"
                    });
                }
            }
        }

        /// <summary>
        /// Same expansion as the gateway path, but keeping each error's Location and describing
        /// text-less entries as Unknown error; the subclass's errors follow the standard ones.
        /// </summary>
        private void AddBusinessRuleErrors(ErrorResponse errorResponse, List<SubmissionError> errors)
        {
            foreach (var error in errorResponse.Error)
            {
                if (error.Text == null)
                {
                    errors.Add(new SubmissionError
                    {
                        Number = error.Number,
                        Location = error.Location,
                        Description = "Unknown error"
                    });
                }
                else
                {
                    foreach (var errorText in error.Text)
                    {
                        errors.Add(new SubmissionError
                        {
                            Number = error.Number,
                            Location = error.Location,
                            Description = errorText
                        });
                    }
                }
            }

            errors.AddRange(GetCustomisedBusinessRuleErrors(errorResponse));
        }

        /// <summary>
        /// Returns the text of the first dsig:DigestValue element under the first body element.
        /// GetElementsByTagName matches the qualified name, so the element must use the dsig prefix
        /// exactly; a missing element or any exception gives an empty string.
        /// </summary>
        private string GetIRMark(GovTalkMessage response)
        {
            try
            {
                if (response.Body != null && response.Body.Any != null)
                {
                    var nodeList = response.Body.Any[0].GetElementsByTagName("dsig:DigestValue");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        return nodeList[0].InnerText;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception, "Error extracting IR Mark information from HMRC response message");
            }

            return "";
        }

        /// <summary>
        /// Unlike GetIRMark, returns the whole IRmarkReceipt element as outer XML, tags and child
        /// markup included; an absent element or a failure gives an empty string.
        /// </summary>
        private string GetIRMarkReceipt(GovTalkMessage response)
        {
            try
            {
                if (response.Body != null && response.Body.Any != null)
                {
                    var nodeList = response.Body.Any[0].GetElementsByTagName("IRmarkReceipt");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        return nodeList[0].OuterXml;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception, "Error extracting IR Mark information from HMRC response message");
            }

            return "";
        }
    }
}
