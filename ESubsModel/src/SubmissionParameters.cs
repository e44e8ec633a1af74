/*
 * Bundles a submission's settings and services for the background worker; MessageData is the
 * worker's result, pairing the last reply with the URL the submission went to.
 */
namespace ESubs.Model
{
  public class SubmissionParameters
  {
    public bool TestSubmission { get; set; }
    public bool Reconnecting { get; set; }
    public bool SupportsDisconnection { get; set; }

    public int EnableDisconnectTime { get; set; }

    public string InitialUrl { get; set; }

    public string Url { get; set; }
    public int UrlTimeout{ get; set;}

    public GovTalkMessage Message { get; set; }

    public IMessageSender<GovTalkMessage> MessageSender { get; set; }

    public IHmrcResponseManager ResponseManager { get; set; }

    public IHmrcSubmissionFileHandler FileHandler { get; set; }

    public string FolderPath { get; set; }

    public void WriteMessageToFile<T>(T t, string fileName)
    {
      FileHandler.WriteMessageToFile(t, FolderPath, fileName);
    }

    public bool CanDisconnect(int totalPollingTime)
    {
      // With EnableDisconnectTime 30, this is true from 30 polled seconds on, and never when
      // disconnection is unsupported.
      return SupportsDisconnection && (totalPollingTime >= EnableDisconnectTime);
    }

  }

  public class MessageData
  {
    public GovTalkMessage Message { get; set; }

    public string Url { get; set; }
  }
}
