/*
 * Sends a GovTalk message as XML over a web request and reads the reply back as a GovTalk message;
 * a null message returns null without making a request.
 */
namespace ESubs.Model
{
  public class HmrcMessageSender : MessageSender<GovTalkMessage>
  {
    #region constructors
    public HmrcMessageSender(string defaultURI)
      : base(defaultURI)
    {
    }
    #endregion

    #region public  methods

    public override GovTalkMessage Send(GovTalkMessage message, string uri, int timeout)
    {
      if (message == null) return null;

      var request = CreateWebRequest(uri, timeout);

      XmlUtilities.ToStream(message, request.GetRequestStream());

      return XmlUtilities.FromStream<GovTalkMessage>(request.GetResponse().GetResponseStream());
    }
    #endregion
  }
}
