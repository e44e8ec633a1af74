/*
 * Parses submission responses with a parser chosen by form type, falling back to the default
 * parser supplied to the constructor. Poll results, delete requests and response URIs always go to
 * that default parser, whatever parsers are registered. Actioning is passed unchanged to the
 * injected action manager. There is one parser per form type, and a later registration replaces an
 * earlier one.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class HmrcResponseManager : IHmrcResponseManager
    {
        private IHmrcResponseParser _defaultParser;
        private readonly IHmrcResponseActionManager _responseActionManager;
        private readonly Dictionary<OutgoingFormType, IHmrcResponseParser> _responseParsers = new Dictionary<OutgoingFormType, IHmrcResponseParser>();

        public HmrcResponseManager(IHmrcResponseParser defaultParser, IHmrcResponseActionManager responseActionManager)
        {
            _defaultParser = defaultParser;
            _responseActionManager = responseActionManager;
        }

        public void RegisterParser(IHmrcResponseParser responseParser, OutgoingFormType formType)
        {
            _responseParsers[formType] = responseParser;
        }

        public PollResultArgs CreatePollResult(GovTalkMessage response)
        {
            return _defaultParser.CreatePollResult(response);
        }

        public GovTalkMessage CreateDeleteRequest(GovTalkMessage response)
        {
            return _defaultParser.CreateDeleteRequest(response);
        }

        public string GetResponseURI(GovTalkMessage response)
        {
            return _defaultParser.GetResponseURI(response);
        }

        public SubmissionResultArgs Parse(GovTalkMessage responseMessage, OutgoingFormType formType)
        {
            var result = new SubmissionResultArgs();

            // For example, if nothing is registered for formType, _defaultParser parses the
            // message.
            IHmrcResponseParser parser = _defaultParser;

            if (_responseParsers.ContainsKey(formType))
            {
                parser = _responseParsers[formType];
            }

            try
            {
                result = parser.ParseSubmissionResponse(responseMessage);

                // When the header names a response endpoint, its value overrides any Url the
                // parser set on the result.
                if (responseMessage.Header.MessageDetails != null && responseMessage.Header.MessageDetails.ResponseEndPoint != null)
                {
                    result.Url = responseMessage.Header.MessageDetails.ResponseEndPoint.Value;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and a result is still returned. It is empty if parsing
                // threw, or it is the parsed result without the endpoint URL if reading the header
                // threw.
                Logger.Log(ex, @"Error parsing response for " + formType);
            }

            return result;
        }

        public bool Action(ISubmissionData submissionData, GovTalkMessage response)
        {
            return _responseActionManager.Action(submissionData, response);
        }
    }
}
