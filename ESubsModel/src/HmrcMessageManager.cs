/*
 * Drives one HMRC submission from data gathering to final result. Callers set the submission data,
 * then call GatherData, BuildForm and SubmitForm in that order. SubmitForm passes a
 * SubmissionParameters bundle to a background worker, whose DoWork handler (Submit) sends the
 * message, polls while the gateway reports InProgress, sends a delete request and sets a
 * MessageData result. Progress and disconnect availability come back through ProgressChanged, and
 * HandleSubmissionComplete turns the worker result into SubmissionResultArgs for
 * SubmissionComplete. SubmissionForm and _submissionData are shared across these steps;
 * ReconnectSubmission rebuilds the form and submits again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class HmrcMessageManager : IHmrcMessageManager
  {
    #region private fields
    private ISubmissionData _submissionData;
    private readonly IHmrcMessageFactory _messageFactory;
    private readonly IMessageSender<GovTalkMessage> _messageSender;
    private readonly IMessageBackgroundWorker _messageWorker;
    private readonly IHmrcSubmissionFileHandler _fileHandler;
    private readonly IHmrcResponseManager _responseManager;
    private readonly IFPSLateReasonManager _fpsLateReasonManager;
    private readonly IHmrcUrlGenerator _hmrcUrlGenerator;
    #endregion

    #region public constants
    /// <summary>
    /// Maximum number of sends per poll request in SendPollRequest.
    /// </summary>
    public const int MaxPollingAttempts = 2;
    #endregion

    #region properties

    /// <summary>
    /// Set when a worker run starts and used to report TotalSeconds on completion.
    /// </summary>
    private DateTime SubmissionStartTime { get; set; }
    public HmrcForm SubmissionForm { get; set; }

    #endregion

    #region constructors
    public HmrcMessageManager(IHmrcMessageFactory messageFactory, IMessageSender<GovTalkMessage> messageSender, IMessageBackgroundWorker messageWorker, IHmrcSubmissionFileHandler fileHandler, IHmrcResponseManager responseManager, IFPSLateReasonManager fpsLateReasonManager, IHmrcUrlGenerator hmrcUrlGenerator)
    {
      _messageFactory = messageFactory;
      _messageSender = messageSender;
      _messageWorker = messageWorker;
      _fileHandler = fileHandler;
      _responseManager = responseManager;
      _fpsLateReasonManager = fpsLateReasonManager;
      _hmrcUrlGenerator = hmrcUrlGenerator;

      // The worker events are wired once here, so every later submission through this instance
      // uses the same handlers.
      _messageWorker.DoWork += Submit;
      _messageWorker.ProgressChanged += HandleSubmissionProgress;
      _messageWorker.RunWorkerCompleted += HandleSubmissionComplete;

        // Starts with empty validation results, so code that reads BuildFormCompleteArgs before
        // the first BuildForm finds an object rather than null.
        SubmissionForm = new HmrcForm
            {
                BuildFormCompleteArgs = { ValidationResults = new ValidationResults() }
            };

      
    }

    #endregion

    #region events

    public event EventHandler<BuildFormCompleteArgs> BuildFormComplete;
    public event EventHandler<PollResultArgs> SubmissionProgress;
    public event EventHandler<SubmissionResultArgs> SubmissionComplete;
    public event EventHandler<DisconnectArgs> DisconnectEnabled;

    #endregion

    #region public  methods

    public void SetSubmissionData(ISubmissionData submissionData)
    {
      _submissionData = submissionData;
    }

    public void GatherData()
    {
      _messageFactory.GatherData(_submissionData);
      // Late-FPS reasons are set up only for authorisation forms whose client options enable
      // auto-detection; the tax year is the year of the year-end date DateCalculator gives for
      // PertainsToDate.
      if (_submissionData.FormType == OutgoingFormType.AuthorisationForm && _submissionData.ClientData.Options.AutoDetectLateFPS)
      {
          var taxYear = DateCalculator.YearEndDateForDate(_submissionData.PertainsToDate).Year;
        _fpsLateReasonManager.Initialise(_submissionData.ClientData.FPSData.Employees, taxYear);
      }
    }

    public void BuildForm()
    {
      try
      {
        // Replaces SubmissionForm. If the factory throws, the previous form stays in place and
        // BuildFormComplete still fires with its args.
        SubmissionForm = _messageFactory.BuildAndValidateForm(_submissionData);


        var xmlFile = SubmissionForm.BuildFormCompleteArgs.FileName;

        if (xmlFile != null)
        {
          // Derives the validation file name from the form file name, e.g. "FPS.xml" becomes
          // "FPS_Validation.xml"; both files are written only when the builder produced a file
          // name.
          var validationFile = xmlFile.Replace(".xml", "_Validation.xml");

          WriteMessageToFile(SubmissionForm.Message, SubmissionForm.BuildFormCompleteArgs.FileName);
          WriteMessageErrorsToFile(SubmissionForm.BuildFormCompleteArgs.ValidationResults as ValidationResults, validationFile);
        }

        
      }
      catch (Exception e)
      {
        Logger.Log(e, "Failed to build and validate form " + _submissionData.FormType);
      }

      if (BuildFormComplete != null)
      {
        BuildFormComplete(this, SubmissionForm.BuildFormCompleteArgs);
      }
    }

    public void SubmitForm()
    {
      // A form that cannot be submitted never starts the worker; SubmissionComplete is raised at
      // once, on the calling thread, with UnexpectedError and the form's reason.
      if (SubmissionForm.CanSubmit)
      {
        SubmissionStartTime = DateTime.Now;

        var parameters = CreateSubmissionParameters();

        _messageWorker.RunWorkerAsync(parameters);
      }
      else
      {
        ProcessSubmissionResultArgs(new SubmissionResultArgs { Result = SubmissionResult.UnexpectedError, Message = SubmissionForm.CanSubmitMessage });   
      }
    }

    public void DisconnectSubmission()
    {
      // Only requests cancellation; Submit sees it at its next check, which comes within about a
      // second while it waits between polls.
      _messageWorker.CancelAsync();
    }

    public void ReconnectSubmission()
    {
      // The reconnection form replaces the built one, and SubmitForm takes the reconnect branch
      // when the submission data is flagged Reconnecting.
      SubmissionForm = _messageFactory.BuildReconnectionForm(_submissionData);
      SubmitForm();
    }

    public IFPSLateReasonManager FPSLateReasonManager
    {
      get { return _fpsLateReasonManager; }
    }

    #endregion
    
    #region private methods
    /// <summary>
    /// Runs on the worker thread. The first reply comes from the stored reconnect URL or from
    /// SendNewSubmission. While the status is InProgress, it reports progress, sleeps WaitTime
    /// seconds one second at a time, then polls again. Each sleep adds one to totalPollingTime,
    /// which decides when disconnection is offered, and cancellation is checked after the first
    /// reply and after every sleep.
    /// </summary>
    protected void Submit(object sender, DoWorkEventArgs e)
    {
      var parameters = (SubmissionParameters)e.Argument;

      var totalPollingTime = 0;

      var pollResult = new PollResultArgs();

      var initialUrl = parameters.InitialUrl;

      // A null message leaves a string in e.Result, which the completion handler reports as an
      // internal error.
      if (!ValidMessage(parameters.Message, e)) return;

      try
      {
        GovTalkMessage response = null;

        if (parameters.Reconnecting)
        {
          Logger.Log(LogEntryType.Information, "Reconnecting to " + parameters.Url);
          response = parameters.MessageSender.Send(parameters.Message, parameters.Url);
        }
        else
        {
          // initialUrl is passed by reference because a fallback to the official gateway URL
          // changes it, so the result records the URL actually used.
          response = SendNewSubmission(parameters, ref initialUrl);
        }

        pollResult = parameters.ResponseManager.CreatePollResult(response);

        var filename = GetResponseFilename(pollResult);

        parameters.WriteMessageToFile(response, filename);

        // A cancellation found here still produces a MessageData carrying the first reply, marked
        // Disconnected.
        if (CancellationHandled(pollResult, CreateDoWorkEventArgsResult(response, initialUrl), e)) return;

        while (pollResult.Status == PollStatus.InProgress)
        {
          _messageWorker.ReportProgress(0, pollResult);
          for (var i = 0; i < pollResult.WaitTime; i++)
          {
            // Once the threshold is reached, the DisconnectArgs report repeats every second for
            // the rest of each wait.
            if (parameters.CanDisconnect(totalPollingTime))
            {
              _messageWorker.ReportProgress(0, new DisconnectArgs {Enabled = true});
            }
            
            Thread.Sleep(1000);
            totalPollingTime++;

            if (CancellationHandled(pollResult, CreateDoWorkEventArgsResult(response, initialUrl), e)) return;
          }

          response = Poll(response, parameters);
          pollResult = parameters.ResponseManager.CreatePollResult(response);
        }
        _messageWorker.ReportProgress(100, pollResult);

        // The delete request runs after the final reply, and a failure there is only logged, so it
        // never changes the result.
        SendDeleteRequest(response, parameters);

        e.Result = CreateDoWorkEventArgsResult(response, initialUrl);
        e.Cancel = false;
      }
      catch (Exception ex)
      {
        // An exception leaves e.Result null, which HandleSubmissionComplete reports as a
        // connection error; progress is still reported at 100 with the last poll result.
        Logger.Log(ex, "Failure during submission.");
        _messageWorker.ReportProgress(100, pollResult);
      }

      
    }

    /// <summary>
    /// Maps the worker result by type. A MessageData (from a finished or cancelled run) is parsed
    /// as a gateway reply, null (an exception in Submit) becomes a connection error, and a string
    /// (a null message) becomes an internal error. Elapsed time is truncated to whole seconds since
    /// SubmitForm, so 90.7 seconds gives 90.
    /// </summary>
    protected void HandleSubmissionComplete(object sender, RunWorkerCompletedEventArgs e)
    {
      var submissionResultArgs = new SubmissionResultArgs();


      if (e.Result is MessageData)
      {
        submissionResultArgs = HandleSubmissionProcessSuccessful(e);
        submissionResultArgs.SubmissionFilePath = SubmissionFormFilePath();
      }
      else if (e.Result == null)
      {
        submissionResultArgs = HandleSubmissionProcessConnectionError();
      }

      else if (e.Result is string)
      {
        submissionResultArgs = HandleSubmissionProcessUnknownError(e);
      }

      submissionResultArgs.SubmissionFilePath = SubmissionFormFilePath();
      submissionResultArgs.TotalSeconds = (int)(DateTime.Now - SubmissionStartTime).TotalSeconds;

      ProcessSubmissionResultArgs(submissionResultArgs);
    }



    /// <summary>
    /// Copies what the worker needs from the submission data, the form and the injected services
    /// into one object, which is passed as the worker argument.
    /// </summary>
    private SubmissionParameters CreateSubmissionParameters()
    {
      var parameters = new SubmissionParameters
                         {
                           Reconnecting = _submissionData.Reconnecting,
                           UrlTimeout = _submissionData.ConfigurationData.UrlTimeout,
                           TestSubmission = _submissionData.ClientData.TestSubmission,
                           Message = SubmissionForm.Message,
                           MessageSender = _messageSender,
                           ResponseManager = _responseManager,
                           FileHandler = _fileHandler,
                           FolderPath = _submissionData.ClientData.SubmissionFormFolderPath,
                           EnableDisconnectTime = _submissionData.ConfigurationData.EnableDisconnectTime,
                           SupportsDisconnection = _submissionData.ClientData.Options.SupportsDisconnection
                         };

      SetUrls(parameters);
      return parameters;
    }

    private void SetUrls(SubmissionParameters parameters)
    {
      // When reconnecting, it sends to the stored reconnect URL, or, if none is stored, to the
      // live or test gateway chosen by ConfigurationData.TestSubmission, and it keeps the stored
      // initial URL. A new submission uses the generator's URL for both.
      if (_submissionData.Reconnecting)
      {
        if (string.IsNullOrEmpty(_submissionData.ReconnectUrl))
        {
          parameters.Url = _submissionData.ConfigurationData.TestSubmission ? "https://test-transaction-engine.tax.service.gov.uk/submission" : "https://transaction-engine.tax.service.gov.uk/submission";
        }
        else
        {
          parameters.Url = _submissionData.ReconnectUrl;  
        }
        
        parameters.InitialUrl = _submissionData.InitialUrl;
      }
      else
      {
        parameters.InitialUrl = _hmrcUrlGenerator.GetUrl(_submissionData.FormType, _submissionData.ConfigurationData);
        parameters.Url = parameters.InitialUrl;
      }
         
    }

    private GovTalkMessage SendNewSubmission(SubmissionParameters parameters, ref string initialUrl)
    {
      var officialUrl = parameters.TestSubmission ? "https://test-transaction-engine.tax.service.gov.uk/submission" : "https://transaction-engine.tax.service.gov.uk/submission";

      // Any configured URL other than the official one for the test or live choice counts as
      // user-set, and is sent with UrlTimeout.
      var userSetUrl = officialUrl != parameters.Url;

      GovTalkMessage response = null;

      try
      {
        if (userSetUrl)
        {
          response = _messageSender.Send(parameters.Message, parameters.Url, parameters.UrlTimeout);
        }
        else
        {
          response = _messageSender.Send(parameters.Message, parameters.Url);  
        }
        
      }
      catch (Exception e)
      {
        // A failure at the official URL is rethrown to Submit; a failure at a user-set URL is
        // logged and falls through to a retry at the official URL.
        if (!userSetUrl)
        {
          Logger.Log(e, "Failed to submit form to HMRC. Url = " + parameters.Url);
          throw;
        }

        Logger.Log(e, "Failed to submit form to HMRC url = " + parameters.Url + ". Retrying with url = " + officialUrl);
      }
      
      // A null reply, whether from a failed user-set send or from a sender that returned null,
      // also triggers the official-URL send, and initialUrl is updated to match.
      if (response == null)
      {
        initialUrl = officialUrl;
        response = parameters.MessageSender.Send(parameters.Message, officialUrl);
      }
      
      return response;
    }

    private GovTalkMessage Poll(GovTalkMessage message, SubmissionParameters parameters)
    {
      // The previous reply object itself is turned into the poll request by changing its header,
      // so the object the caller holds is altered too.
      message.Header.MessageDetails.Qualifier = GovTalkMessageHeaderMessageDetailsQualifier.acknowledgement;
      message.Header.MessageDetails.Function = GovTalkMessageHeaderMessageDetailsFunction.poll;
      message.Header.MessageDetails.GatewayTimestampSpecified = false;

      parameters.WriteMessageToFile(message, "PollRequest.xml");

      var response = SendPollRequest(message, parameters);

      // A missing reply or correlation ID throws, and Submit's catch then ends the run as a
      // connection error.
      if (response == null || string.IsNullOrEmpty(response.Header.MessageDetails.CorrelationID))
      {
        throw new InvalidDataException("Missing correlation ID in polling response.");
      }

      var filename = GetResponseFilename(parameters.ResponseManager.CreatePollResult(response));

      parameters.WriteMessageToFile(response, filename);

      return response;
    }

    private GovTalkMessage SendPollRequest(GovTalkMessage request, SubmissionParameters parameters)
    {
      GovTalkMessage response = null;
      // Sends at most MaxPollingAttempts times. The loop stops at the first non-null reply, and
      // each failed attempt is logged and followed by a one-second pause. For example, a first
      // attempt that throws and a second that succeeds returns the second reply, while two
      // failures leave null.
      for (var i = 0; i < MaxPollingAttempts; i++)
      {
        if (response != null) break;

        try
        {
          response = parameters.MessageSender.Send(request, _responseManager.GetResponseURI(request));
        }
        catch (Exception e)
        {
          Logger.Log(e, "Failed during polling attempt " + (i + 1));
          Thread.Sleep(1000);
        }
      }

      response = HandleRecoverablePollingError(request, response);

      return response;
    }

    private static List<string> RecoverablePollingErrors
    {
      // A new list is built on every read, and "1001" is the only code treated as recoverable.
      get { return new List<string> { "1001" }; }
    }

    private static bool IsRecoverablePollingError(GovTalkMessage response)
    {
      // Only an error response whose only error is number 1001 counts as recoverable; a null
      // response does not.
      return response != null && (IsError(response) && response.GovTalkDetails.GovTalkErrors.Count() == 1 && RecoverablePollingErrors.Contains(response.GovTalkDetails.GovTalkErrors.First().Number));
    }

    private static GovTalkMessage HandleRecoverablePollingError(GovTalkMessage request, GovTalkMessage response)
    {
      var recoveredResponse = response;
      // A reply whose only error is 1001 is replaced by a canned success final response from
      // resources, stamped with the request's class, correlation ID and the current time. If the
      // request has no correlation ID, the error reply is kept.
      if (IsRecoverablePollingError(response) && !string.IsNullOrEmpty(request.Header.MessageDetails.CorrelationID))
      {
        recoveredResponse = XmlUtilities.FromString<GovTalkMessage>(Resource.FinalResponse_Success);
        recoveredResponse.Header.MessageDetails.Class = request.Header.MessageDetails.Class;
        recoveredResponse.Header.MessageDetails.CorrelationID = request.Header.MessageDetails.CorrelationID;
        recoveredResponse.Header.MessageDetails.GatewayTimestamp = DateTime.Now;
      }

      return recoveredResponse;
    }

    private static bool IsError(GovTalkMessage response)
    {
      return response.Header.MessageDetails.Qualifier == GovTalkMessageHeaderMessageDetailsQualifier.error;
    }



    private string GetResponseFilename(PollResultArgs pollResult)
    {
      // Only an InProgress status gives PollResponse.xml; every other status gives
      // IRSubmitResponse.xml.
      return pollResult.Status == PollStatus.InProgress ? "PollResponse.xml" : "IRSubmitResponse.xml";
    }

    private void SendDeleteRequest(GovTalkMessage latestResponse, SubmissionParameters parameters)
    {
      try
      {
        // The delete request is built from the latest reply and sent to the URI the response
        // manager derives from that same reply.
        var request = parameters.ResponseManager.CreateDeleteRequest(latestResponse);
        parameters.WriteMessageToFile(request, "DeleteRequest.xml");
        var response = parameters.MessageSender.Send(request, parameters.ResponseManager.GetResponseURI(latestResponse));
        parameters.WriteMessageToFile(response, "DeleteResponse.xml");
      }
      catch (Exception e)
      {
        Logger.Log(e, "Failed to send delete request to HMRC.");
      }
    }

    private void WriteMessageToFile<T>(T t, string fileName)
    {
      _fileHandler.WriteMessageToFile(t, SubmissionFormFolderPath(), fileName);
    }

    private void WriteMessageErrorsToFile<T>(T t, string fileName)
    {
      _fileHandler.WriteSubmissionValidationToFile(t, SubmissionFormFolderPath(), fileName);
    }

    private string SubmissionFormFilePath()
    {
      var directory = SubmissionFormFolderPath();
      // Empty when either the folder or the built form's file name is empty; otherwise, folder
      // "Subs" and "FPS.xml" combine to "Subs\FPS.xml".
      return string.IsNullOrEmpty(directory) || string.IsNullOrEmpty(SubmissionForm.BuildFormCompleteArgs.FileName) ? string.Empty : Path.Combine(directory, SubmissionForm.BuildFormCompleteArgs.FileName);
    }

    private string SubmissionFormFolderPath()
    {
      return _submissionData.ClientData.SubmissionFormFolderPath;
    }
    private bool ValidMessage(GovTalkMessage message, DoWorkEventArgs e)
    {
      if (message == null)
      {
        Logger.Log(LogEntryType.Error, "Null GovTalkMessage.");
        e.Result = "Failed to create submission data.";
        return false;
      }

      return true;
    }

    private bool CancellationHandled(PollResultArgs pollResult, MessageData result, DoWorkEventArgs args)
    {
      // On cancellation the reply is flagged Disconnected and stored as the worker result, so the
      // completion handler still parses it; the poll status becomes Cancelled and is reported at
      // 100.
      if (_messageWorker.CancellationPending)
      {
        result.Message.Disconnected = true;
        args.Result = result;
        pollResult.Status = PollStatus.Cancelled;
        _messageWorker.ReportProgress(100, pollResult);
        return true;
      }
      return false;
    }

    private MessageData CreateDoWorkEventArgsResult(GovTalkMessage message, string url)
    {
      return new MessageData { Message = message, Url = url };
    }

    private void HandleSubmissionProgress(object sender, ProgressChangedEventArgs e)
    {
      // Worker progress carries either a poll result or a DisconnectArgs; each goes to its own
      // event, and any other state is ignored.
      if (e.UserState is PollResultArgs)
      {
        if (SubmissionProgress != null)
        {
          SubmissionProgress(this, e.UserState as PollResultArgs);  
        }
      }

      else if (e.UserState is DisconnectArgs)
      {
        if (DisconnectEnabled != null)
        {
          DisconnectEnabled(this, e.UserState as DisconnectArgs);
        }
      }
    }

    private void ProcessSubmissionResultArgs(SubmissionResultArgs submissionResultArgs)
    {
      if (SubmissionComplete != null)
      {
        SubmissionComplete(this, submissionResultArgs);
      }
    }

    private static SubmissionResultArgs HandleSubmissionProcessUnknownError(RunWorkerCompletedEventArgs e)
    {
      var args = new SubmissionResultArgs();

      var errors = new List<SubmissionError>();

      // The worker's string result becomes the description, e.g. "Internal Error - Failed to
      // create submission data."
      errors.Add(new SubmissionError() { Number = "0001", Location = "System", Description = "Internal Error - " + e.Result });

      args.Errors = new ReadOnlyCollection<SubmissionError>(errors);

      return args;
    }

    private static SubmissionResultArgs HandleSubmissionProcessConnectionError()
    {
      var args = new SubmissionResultArgs();
      var errors = new List<SubmissionError>();

      // Separates a missing local connection (0002) from a working network where the gateway still
      // could not be reached (0003).
      if (!NetworkChecker.HasActiveConnection())
      {
        errors.Add(new SubmissionError() { Number = "0002", Location = "System", Description = "Unable to establish an internet connection." });
      }
      else
      {
        errors.Add(new SubmissionError() { Number = "0003", Location = "HMRC", Description = "Unable to connect to the Government Gateway." });
      }


      args.Errors = new ReadOnlyCollection<SubmissionError>(errors);

      return args;
    }

    private SubmissionResultArgs HandleSubmissionProcessSuccessful(RunWorkerCompletedEventArgs e)
    {
      var result = e.Result as MessageData;

      var response = result.Message;

      var url = result.Url;

      var submissionResultArgs = _responseManager.Parse(response, _submissionData.FormType);

      submissionResultArgs.InitialUrl = url;

      // The response manager's follow-up action runs only for Success, or for Disconnected when
      // the client supports disconnection; a failed action is logged and the parsed result is
      // still returned.
      if (SubmissionWasSuccessful(submissionResultArgs))
      {
        if (!_responseManager.Action(_submissionData, response))
        {
          Logger.Log(LogEntryType.Error, "Failed to action successful submission for form type " + _submissionData.FormType);  
        }
      }

      // Post-submission file handling runs only for form types whose XML file names are not
      // time-stamped, which includes unregistered types.
      if (!_messageFactory.IsXmlTimeStamped(_submissionData.FormType))
      {
        _fileHandler.HandlePostSubmission(_submissionData.Reconnecting, submissionResultArgs, _submissionData.SubmissionGUID, _submissionData.ClientData.SubmissionFormFolderPath);
      }

      return submissionResultArgs;
    }

    private bool SubmissionWasSuccessful(SubmissionResultArgs args)
    {
      return args.Result == SubmissionResult.Success || (_submissionData.ClientData.Options.SupportsDisconnection && args.Result == SubmissionResult.Disconnected);
    }


    #endregion
  }
}
