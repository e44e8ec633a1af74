/*
 * Answers Send calls from built-in resource messages without contacting a gateway, following the
 * BypassHmrcMessaging settings. Each cycle returns PollCount poll responses, then one final
 * success or failure response, and resets the counter. CurrentPollCount is the state that carries
 * a cycle across calls. Every response is stamped with the current time and the cycle's
 * CorrelationID.
 */
using System;

namespace ESubs.Model
{
  using Interfaces;

  public class HmrcMessageSenderOffline : IMessageSender<GovTalkMessage>
  {
    public string CorrelationID { get; private set; }
    private BypassHmrcMessaging BypassHmrcMessaging { get; set; }

    private int CurrentPollCount;

    public HmrcMessageSenderOffline(BypassHmrcMessaging byPassHmrcMessaging) 
    {
      BypassHmrcMessaging = byPassHmrcMessaging;
    }

    public string DefaultURI { get; set; }

    public GovTalkMessage Send(GovTalkMessage message)
    {
      return Send(message, null);
    }

    public GovTalkMessage Send(GovTalkMessage message, string uri)
    {
      return Send(message, uri, -1);
    }

    public GovTalkMessage Send(GovTalkMessage message, string uri, int timeout)
    {
      GovTalkMessage govTalkResponse = null;

      // A new ID is made only when a cycle starts. With PollCount 2, the calls return poll, poll
      // and then final, all carrying the same ID, and the next call starts a new ID.
      if (CurrentPollCount == 0)
      {
        CorrelationID = Guid.NewGuid().ToString().Replace("-", "");
      }

      if (CurrentPollCount < BypassHmrcMessaging.PollCount)
      {
        govTalkResponse = Resource.PollResponse.FromString<GovTalkMessage>();
        CurrentPollCount++;
      }
      else
      {
        CurrentPollCount = 0;
        if (BypassHmrcMessaging.FailSubmission)
        {
          govTalkResponse = Resource.FinalResponse_Fail.FromString<GovTalkMessage>();

          if (govTalkResponse.Body != null && govTalkResponse.Body.Any != null)
          {
            string innerXml = govTalkResponse.Body.Any[0].OuterXml;
            ErrorResponse errorResponse = null;
            if (!string.IsNullOrEmpty(innerXml))
            {
              errorResponse = innerXml.FromString<ErrorResponse>();
              // The resource's error list is replaced by FailCount entries, so a FailCount of 0
              // leaves an empty list.
              errorResponse.Error = new ErrorResponseError[BypassHmrcMessaging.FailCount];
              for (int errIdx = 0; errIdx < BypassHmrcMessaging.FailCount; errIdx++)
              {
                int number;
                string errorNumber = BypassHmrcMessaging.FailCode;
                // A numeric FailCode is incremented for each error, so FailCode 1000 with
                // FailCount 3 gives 1000, 1001 and 1002. A non-numeric code is repeated on every
                // error.
                if (int.TryParse(BypassHmrcMessaging.FailCode, out number))
                {
                  errorNumber = (number + errIdx).ToString();
                }

                errorResponse.Error[errIdx] = new ErrorResponseError
                                                {
                                                  Number = errorNumber,
                                                  Location = BypassHmrcMessaging.FailLocation,
                                                  Text = new[] { BypassHmrcMessaging.FailText }
                                                };
              }
              govTalkResponse.Body.Any[0] = errorResponse.ToXmlElement();
            }
          }
        }
        else
        {
          govTalkResponse = Resource.FinalResponse_Success.FromString<GovTalkMessage>();
        }
      }

      if (govTalkResponse != null)
      {
        govTalkResponse.Header.MessageDetails.GatewayTimestamp = DateTime.Now;
        govTalkResponse.Header.MessageDetails.CorrelationID = CorrelationID;
      }

      return govTalkResponse;
    }
  }
}
