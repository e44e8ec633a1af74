/*
 * Wraps the bank feeds web service behind a sign-in check, bearer-authenticated POST requests and
 * a polling loop. Each public operation first calls HasSageID, which loops through IsRegistered
 * until the token provider yields a token, sets _token for the request header and resets the
 * per-operation poll budget. MakeRequest sends the request on a task. A 200 or 202 reply goes to
 * ProcessResponse, which polls the GetResponse endpoint with the tracking ID until the reply is no
 * longer 202 or the time budget runs out. Sign-in problems become events carrying a web page URL
 * so a UI can let the user act. Paged results are tracked in a SimpleContinuationToken that holds
 * the server's "next" link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RestSharp;
using Sage.Authorisation;
using Sage.Authorisation.Exceptions;
using Sage.BankFeeds.Client.Common;
using Sage.BankFeeds.Client.OAuth;
using Sage.Framework.SData;
using Microsoft.Practices.TransientFaultHandling;

namespace Sage.BankFeeds.Client
{
	/// <summary>
	/// Acts as a token provider by delegating to an inner provider. It also caches whether sign-in
	/// has succeeded, and that cache is cleared only by Cleanup.
	/// </summary>
	public class WebConsumer : ITokenProvider
	{
		/// <summary>
		/// Raised from GetTransactions when the server answers 206 with a URL for the extra
		/// verification step.
		/// </summary>
		public event EventHandler<MFAEventArgs> MFARequired;
		public event EventHandler<CreateSageIdEventArgs> CreateSageIdEvent;
		public event EventHandler<PasswordResetEventArgs> PasswordResetEvent;
		public event EventHandler<RegisterExistingEventArgs> RegisterExistingEvent;
		/// <summary>
		/// Number of times per operation the user may choose Retry after a poll timeout. HasSageID
		/// resets the count at the start of each operation.
		/// </summary>
		private static int MAX_RETRY_COUNT = 3;
		/// <summary>
		/// MaxSleepTime caps a single polling interval. ServerTimeout caps the total time slept
		/// while polling before the user is asked whether to keep waiting.
		/// </summary>
		const int MaxSleepTime = 30000; // 30 Seconds
		const int ServerTimeout = 30000; // 30 Seconds
		const string BankFeeds = "/api/BankFeeds";
		/// <summary>
		/// The tracking ID from a 202 reply is appended to this to form the polling resource.
		/// </summary>
		const string BfGetResponse = "/api/BankFeeds/GetResponse?trackingID=";
		const string BfGetAccounts = "/api/BankFeeds/GetAccounts";
		const string BfGetTransactions = "/api/BankFeeds/GetTransactions";
		const string BfLinkAccount = "/api/BankFeeds/LinkAccount";
		const string BfUnlinkAccount = "/api/BankFeeds/UnlinkAccount";
		const string BfUnlinkBank = "/api/BankFeeds/UnlinkBank";
		const string BfLinkBank = "/api/BankFeeds/LinkBank";
		const string BfUpdateBankCredentials = "/api/BankFeeds/UpdateBankCredentials";
		const string BfUnRegister = "/api/BankFeeds/UnRegister";

		/// <summary>
		/// These paths are appended to the bank service URL from BankFeedsClient and handed to the
		/// event handlers.
		/// </summary>
		const string BfInvited = "/mc/invited";
		const string BfSignup = "/mc/signup";
		const string BfRegisterExisting = "/mc/registerexisting";
		const string BfPasswordReset = "/mc/passwordRecovery";
		const string BfSignOn = "/mc/signon";

		/// <summary>
		/// Compared with ErrorDescription of AuthorisationErrorResponseException in IsRegistered to
		/// choose which event to raise.
		/// </summary>
		const string CreateSageIdException = "create_sage_id";
		const string PasswordResetException = "password_reset";
		const string CancellationException = "user_cancelled";
		const string DeniedAccess = "user_denied_authorisation";
		const string AuthenticationFailureException = "user_authentication_failed";

		/// <summary>
		/// A 400 reply from GetTransactions whose PhaseDetails equals this string clears the cached
		/// sign-in state.
		/// </summary>
		const string InvalidAccountUuidOnMessage = "InvalidAccountUuidOnMessage";

		private readonly RestClient _client;
		private readonly ITokenProvider _tokenProvider;
		/// <summary>
		/// Set by GetAuthorisationToken and sent as the bearer header by
		/// CreateAuthenticatedRequest. It must be set before any request is built.
		/// </summary>
		private string _token;
		/// <summary>
		/// Once true, IsRegistered returns at once without asking the provider, until Cleanup or a
		/// failure resets it.
		/// </summary>
		private bool _hasSageId = false;
		/// <summary>
		/// Interval from the most recent 202 reply. It is not reset between operations, so a later
		/// poll can reuse an earlier interval.
		/// </summary>
		private int _pollingMillis;

		/// <summary>
		/// Both fields are per-operation counters shared by the polling loop. They are zeroed in
		/// HasSageID.
		/// </summary>
		private int _accumulatedCallTime;
		private int _retryCount;

		public WebConsumer(string webServiceUrl, string dataPath) : this(webServiceUrl, dataPath, null)
		{
		}

		/// <summary>
		/// A null tokenProvider is replaced by a SageIDLogin built from dataPath. Relative request
		/// resources are resolved against webServiceUrl.
		/// </summary>
		public WebConsumer(string webServiceUrl, string dataPath, ITokenProvider tokenProvider)
		{     // initialize variables      
			_tokenProvider = tokenProvider;
			if (_tokenProvider == null)
			{
				_tokenProvider = new SageIDLogin(dataPath);
			}
			_client = new RestClient(webServiceUrl);
		}

		/// <summary>
		/// Asks the provider for a token on every call and caches it in _token.
		/// </summary>
		public string GetAuthorisationToken()
		{
			_token = _tokenProvider.GetAuthorisationToken();
			return _token;
		}

		public bool IsRegistered()
		{
			// Each resolvable failure raises a UI event and then loops to try sign-in again. Only
			// cancellation, denied access, handler exceptions, an empty token or an unrecognised exception leave
			// the loop. The default case of the switch loops again as well.
			while (true) // Loop so that errors such as Create SageID may be resolved and we retry the operation
			{
				try
				{
					if (_hasSageId) return true;
					_token = _tokenProvider.GetAuthorisationToken();     // check has Sage credentials
					_hasSageId = !String.IsNullOrEmpty(_token);
					if (!_hasSageId) break;
				}
				catch (AuthorisationErrorResponseException ae)
				{
					// In each case the provider is cleaned up before the handler runs, and the
					// next loop pass calls GetAuthorisationToken afresh.
					string url = BankFeedsClient.ReadBankServiceURL();
					_tokenProvider.Cleanup();
					switch (ae.ErrorDescription)
					{
						case CreateSageIdException:        // needs create sage account
							url += BfSignup;
							OnCreateSageId(url);
							break;

						case PasswordResetException:        // needs password change
							url += BfPasswordReset;
							OnPasswordReset(url);
							break;

						case AuthenticationFailureException:        // Authentication Failed
							url = BankFeedsClient.ReadBankServiceURL();
							url += BfRegisterExisting;
							OnRegisterExisting(url);
							break;

						case DeniedAccess:
							throw new AccessDeniedException();

						case CancellationException:        // Cancelation
							throw new OperationCanceledException(Properties.Resources.UserCancelled);

						default:        // some other Athorisation exception
							_hasSageId = false;
							break;
					}
				}
				catch (AuthorisationBusyException)   // Busy - try again a little later ?
				{
					_tokenProvider.Cleanup();
				}
				catch (CreateAccountException)         // needs create sage account
				{
					string url = BankFeedsClient.ReadBankServiceURL();
					_tokenProvider.Cleanup();
					url += BfSignup;
					OnCreateSageId(url);
				}
				catch (ChangePasswordException) // needs password change
				{
					string url = BankFeedsClient.ReadBankServiceURL();
					_tokenProvider.Cleanup();
					url += BfPasswordReset;
					OnPasswordReset(url);
				}
				catch (AuthenticationFailedException) // needs to register the existing account
				{
					string url = BankFeedsClient.ReadBankServiceURL();
					_tokenProvider.Cleanup();
					url += BfRegisterExisting;
					OnRegisterExisting(url);
				}
				catch (AuthenticationCancelledException)  // Process Cancelled
				{
					throw new OperationCanceledException(Properties.Resources.UserCancelled);
				}
				catch (OperationCanceledException ) // in this context this is an error
				{
					throw;
				}
				catch
				{
					_tokenProvider.Cleanup();
					_hasSageId = false;
					break;
				}
			}
			return _hasSageId;
		}

		/// <summary>
		/// Forgets the cached token and sign-in flag, so the next operation signs in again through
		/// the provider.
		/// </summary>
		public void Cleanup()
		{
			_hasSageId = false;
			_token = String.Empty;
			_tokenProvider.Cleanup();
		}

		/// <summary>
		/// Runs the blocking RestClient.Execute on a task. The cancellation token only stops the
		/// task if it has not yet started, and callers block on Result, so failures reach them
		/// wrapped in AggregateException.
		/// </summary>
		private Task<IRestResponse> SendRequestAsync(IRestRequest request, CancellationToken cancellationToken)
		{
			Task<IRestResponse> task = null;
			RetryPolicy<RestTransientErrorDetectionStrategy> retryPolicy = RestExtensions.DefaultRestPolicy();


			try
			{
				task = Task.Factory.StartNew(
						() =>
						{
							return _client.Execute(request);
						}, cancellationToken);
			}
			catch (AggregateException ae)
			{
				Logging.Instance.LogException("SendRequestAsync", ae);
				throw ae.Flatten();
			}

			return task;

		}

		/// <summary>
		/// Runs ProcessResponse, including its sleeps, on a task. MakeRequest waits for it through
		/// Result.
		/// </summary>
		private Task<IRestResponse> ProcessResponseAsync(IRestResponse response, CancellationToken cancellationToken, string responseUrl)
		{
			Task<IRestResponse> task = null;

			try
			{
				task = Task.Factory.StartNew(
						() =>
						{
							IRestResponse result = ProcessResponse(response, cancellationToken, responseUrl);
							return result;
						}, cancellationToken);
			}
			catch (AggregateException ae)
			{
				Logging.Instance.LogException("ProcessResponseAsync", ae);
				throw ae.Flatten();
			}

			return task;

		}
		/// <summary>
		/// Maps a status to an exception type. Status 0, which RestSharp reports when no HTTP
		/// response came back, becomes NetworkException, which GetAccounts offers to retry. 400
		/// becomes ApplicationException, 401 and 403 become AuthorisationException, and all other
		/// codes become ServiceException.
		/// </summary>
		private static Exception CategorisedException(IRestResponse response, String error)
		{
			switch (response.StatusCode)
			{
				case 0:
					return new NetworkException(error);
				case HttpStatusCode.BadRequest:
					return new ApplicationException(error);
				case HttpStatusCode.Forbidden:
				case HttpStatusCode.Unauthorized:
					return new AuthorisationException(error);
				default:
					return new ServiceException(error);
			}

		}
		/// <summary>
		/// Sends the request, rejects transport failures, 403 and any status other than 200 or 202,
		/// then hands the reply to ProcessResponse. A null result from there means cancellation,
		/// and callers pass that on as null.
		/// </summary>
		private IRestResponse MakeRequest(IRestRequest request, CancellationToken cancellationToken, string responseUrl = null)
		{
			IRestResponse response;

			try
			{
				response = null;
				response = SendRequestAsync(request, cancellationToken).Result;

				if (response.StatusCode == 0)
				{
					throw CategorisedException(response, response.ErrorMessage);
				}
				//403 from our API is possibly our signedjwt has been invalidated by sage id on challenge so we should reset it and prompt the user to do the signon again
				if (response.StatusCode == HttpStatusCode.Forbidden)
				{
					// The RegisterExisting event gets the sign-on page URL here, not the
					// register-existing one. The throw then ends the current operation.
					string url = BankFeedsClient.ReadBankServiceURL();
					url += BfSignOn;
					OnRegisterExisting(url);
					throw new SageIDRegisterException();
				}
				// should throw an appropriate exception
				if (response.StatusCode != HttpStatusCode.Accepted && response.StatusCode != HttpStatusCode.OK)
				{  //unable to retrieve any data
					string message = String.Format("{0}{1}", String.Format(Properties.Resources.ServerStatus, response.StatusDescription), JsonErrorListToString(response));
					Logging.Instance.LogError(string.Format(Properties.Resources.ErrorStatusNotAcceptedOrOK, "MakeRequest", response.StatusCode, message));
					throw CategorisedException(response, message);
				}

				IRestResponse processResult = ProcessResponseAsync(response, cancellationToken, responseUrl).Result;
				return processResult;

			}
			catch (SageIDPasswordResetException)
			{
				string url = BankFeedsClient.ReadBankServiceURL();
				url += BfPasswordReset;
				OnPasswordReset(url);
				throw;
			}
		}

		/// <summary>
		/// Never returns false: if sign-in fails it throws AuthorisationException, and otherwise it
		/// refreshes _token for the requests that follow.
		/// </summary>
		private bool HasSageID()
		{
			if (!IsRegistered())
			{
				throw new AuthorisationException(Properties.Resources.ErrorSageIDAuth);
			}
			// Each public call re-fetches the token and resets the accumulated poll time and the
			// retries, so the timeout budget applies per operation.
			_token = GetAuthorisationToken();       // Should not need to re-retrieve token on each command
			_accumulatedCallTime = 0;
			_retryCount = 0;
			return true;

		}

		/// <summary>
		/// Polls until the server stops answering 202. It returns the first non-202 reply, a 202
		/// whose phase is "Failed", or null if cancellation is requested before a poll.
		/// </summary>
		private IRestResponse ProcessResponse(IRestResponse response, CancellationToken cancellationToken, string responseUrl)
		{
			if (response.StatusCode != HttpStatusCode.Accepted && response.StatusCode != HttpStatusCode.OK)
			{  //unable to retrieve any data
				string message = String.Format("{0}{1}", String.Format(Properties.Resources.ServerStatus, response.StatusDescription), JsonErrorListToString(response));
				Logging.Instance.LogError(string.Format(Properties.Resources.ErrorStatusNotAcceptedOrOK, "ProcessResponse", response.StatusCode, message)); ;
				throw CategorisedException(response, message);
			}

			while (true)
			{
				if (cancellationToken.IsCancellationRequested)
				{
					return null;
				}
				String requestURL;

				// Quick processing if provided with URL
				// catches case when request.accepted will send us a URL but then the client
				// Should not be Accepted with a URL
				if (response.StatusCode == HttpStatusCode.OK && responseUrl != null)
				{
					requestURL = responseUrl;
				}
				else
				{ //could be accepted with no url, could be OK with no...

					// The 202 body gives the tracking uuid and the wait before the next poll.
					if (response.StatusCode == HttpStatusCode.Accepted)
					{ // We have a tracking ID to use to retrieve the content
						JsonResponse tracking = GetContent<JsonResponse>(response);
						
						
						// The interval is made non-negative and capped. For example, 500 stays 500
						// and 45000 becomes 30000.
						_pollingMillis = Math.Abs(tracking.PollingMillis);	// Get the number of ms to wait for non-zero responses
						if (tracking.PollingMillis > MaxSleepTime)
						{
							_pollingMillis = MaxSleepTime;                              // Limit our waiting to 30 seconds
						}

						requestURL = BfGetResponse + tracking.uuid;
					}
					else
					{
						Logging.Instance.LogError(string.Format(Properties.Resources.ErrorNoPageURL, "ProcessResponse", response.StatusCode));
						throw CategorisedException(response, String.Format(Properties.Resources.ErrorNoPageURL, "ProcessResponse", response.StatusCode));
					}

				}
				// The budget counts intervals about to be slept. With 5000 ms intervals, six polls
				// total 30000 and pass, and the seventh brings the total to 35000, which triggers
				// the prompt before sleeping.
				_accumulatedCallTime += this._pollingMillis;
				if (_accumulatedCallTime > ServerTimeout)
				{
					// _retryCount is reset at the start of each operation, so each operation
					// offers up to three retries. Once they are used up, a timeout throws without
					// asking the user.
					if (_retryCount < MAX_RETRY_COUNT && MessageBox.Show(String.Format("{0}\n\n{1}", Properties.Resources.NoResponseFromServerRetry, Properties.Resources.NoResponseFromServerMoreInfo), "Waiting for Server", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
					{
						// Retry clears the budget and re-enters the loop with the same response,
						// so polling resumes at the same resource.
						_accumulatedCallTime = 0;
						++_retryCount;
						continue;
					}
					// Reports whole seconds, for example 35000 ms shows as 35.
					string message = String.Format(Properties.Resources.ServerTimeout, (_accumulatedCallTime / 1000));
					Logging.Instance.LogError(string.Format(Properties.Resources.ErrorTimeout, "ProcessResponse", message));
					throw new ServiceException(message);
				}

				// Sleeps on the task thread started by ProcessResponseAsync, not on the UI thread
				// that called the operation.
				Thread.Sleep(this._pollingMillis);

				// Create Request
				IRestRequest jsonRequest = CreateAuthenticatedRequest(requestURL, Method.POST);

				// Send
				IRestResponse jsonResponse = SendRequestAsync(jsonRequest, cancellationToken).Result;

				//If we get the Accepted response code it means we still need to keep waiting for a result
				if (jsonResponse.StatusCode != HttpStatusCode.Accepted)
				{
					return jsonResponse;
				}

				JsonResponse json = GetContent<JsonResponse>(jsonResponse);
				// A failed job is returned still marked 202. Callers that require 200 then throw
				// with the Phase and PhaseDetails text from GetErrorMsgFromJson.
				if (json.Phase == "Failed")
				{
					return jsonResponse;
				}
				// The new 202 reply replaces the old one, so the next pass reads its tracking ID
				// and interval.
				response = jsonResponse;
			}
		}

		/// <summary>
		/// Joins each diagnosis message with a newline in front. For example, messages A and B give
		/// a newline, A, a newline, B, which separates them from the status text they follow. Any
		/// parse failure gives an empty string.
		/// </summary>
		private string JsonErrorListToString(IRestResponse response)
		{
			string ret = string.Empty;

			try
			{
				JsonErrorList jsonErrorList = GetContent<JsonErrorList>(response);
				ret = jsonErrorList.Diagnoses.Aggregate(ret, (current, e) => string.Join(Environment.NewLine, new String[] { current, e.Message }));
			}
			catch (Exception)
			{
				ret = string.Empty;
			}
			return ret;
		}

		/// <summary>
		/// If the body cannot be parsed, a blank JsonResponse is used, so only the status
		/// description is certain to be present.
		/// </summary>
		private string GetErrorMsgFromJson(IRestResponse response)
		{
			JsonResponse json;
			try
			{
				json = GetContent<JsonResponse>(response);
			}
			catch (Exception)
			{
				json = new JsonResponse();
			}
			return
			String.Format("{0}{1}{2}: {3}", String.Format(Properties.Resources.ServerStatus, response.StatusDescription), Environment.NewLine, json.Phase, json.PhaseDetails);
		}
		/// <summary>
		/// parse the content of the Response into given type
		/// throws an exception the the content is not avaialble or  data is invalid for return type
		/// throws an exception if the ContentType is not one that is supported  <param name="response"></param>  <returns>T</returns>
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="response"></param>
		/// <returns></returns>
		private T GetContent<T>(IRestResponse response)
		{
			string info = Properties.Resources.InvalidResponseFromServer;
			// An empty body throws using RestSharp's ErrorMessage, which is often empty when an
			// HTTP reply did arrive.
			if (String.IsNullOrEmpty(response.Content))
			{
				Logging.Instance.LogError(string.Format(Properties.Resources.ErrorNoContent, "GetContent", response.ErrorMessage));
				throw new ServiceException(response.ErrorMessage);
			}
			try
			{
				if (response.ContentType.ToLower().Contains("application/json"))
				{
					// first remove occurences of JsonString-style dollar signs from response.Content
					var content = response.Content.Replace("$", String.Empty);
					return MediaSerializer.Deserialize<T>(content, MediaType.Json);
				}
				// An HTML body is shown in a browser window for the user and then still rejected,
				// with a different message.
				if (response.ContentType.ToLower().Contains("text/html"))
				{
					BrowserHelper.CreateBrowserWithHTML(response.Content);
					info = Properties.Resources.HTMLResponseFromServer;
				}
				throw new ServiceException(info);
			}
			catch (Exception ex)
			{
				Logging.Instance.LogException("GetContent", ex);
				throw;
			}
		}
		/// <summary>
		/// Uses whatever _token holds, so HasSageID must run first in each operation.
		/// </summary>
		private IRestRequest CreateAuthenticatedRequest(string resource, Method method)
		{     // create request
			var request = new RestRequest(resource, method);
			request.AddHeader("authorization", "Bearer " + _token);
			return request;
		}
		/// <summary>
		/// Serialises postData as the JSON request body.
		/// </summary>
		private IRestRequest CreateAuthenticatedRequest<T>(string resource, Method method, T postData)
		{      // create request
			var request = CreateAuthenticatedRequest(resource, method);
			request.RequestFormat = DataFormat.Json;
			request.AddBody(postData);
			return request;
		}

		/// <summary>
		/// Takes the token by ref so a newly created token reaches the caller. A null list or a
		/// missing "next" link marks the end of the data.
		/// </summary>
		private static void UpdateContinuationToken<T>(ref SimpleContinuationToken continuationToken, JsonList<T> list)
		{
			if (continuationToken == null)
			{
				continuationToken = new SimpleContinuationToken();
			}
			if (list == null)
			{
				continuationToken.MoreDataAvailable = false;
				continuationToken.NextPageUrl = null;
				return;
			}
			var link = list.Links.Find(x => x.rel == "next");
			if (link == null)
			{
				continuationToken.MoreDataAvailable = false;
				continuationToken.NextPageUrl = null;
				return;
			}
			continuationToken.NextPageUrl = link.href;
			continuationToken.MoreDataAvailable = true;
		}

		/// <summary>
		/// True only when the server has supplied a non-empty next page link.
		/// </summary>
		private static bool ContinueToNextPage(SimpleContinuationToken continuationToken)
		{
			return continuationToken != null && continuationToken.MoreDataAvailable &&
					  !String.IsNullOrEmpty(continuationToken.NextPageUrl);
		}

		/// <summary>
		/// Fetches one page of accounts. A continuation token with a next link picks up that page,
		/// and the token is rewritten to point at the following page or to mark the end.
		/// </summary>
		public IEnumerable<IBankAccount> GetAccounts(ref IContinuationToken continuationToken,
														 CancellationToken cancellationToken)
		{
			if (!HasSageID())
				return null;

			IRestResponse restResponse = null;
			IRestRequest request = null;
			var resource = BfGetAccounts;
			string errorUrl = null;
			var retry = false;
			var pageReceived = false;
			JsonList<JsonAccount> jsonResponse = null;


			var token = continuationToken as SimpleContinuationToken;
			if (ContinueToNextPage(token))
			{
				// The next link is absolute. Only the text after the base URL is kept, as the
				// resource relative to the client.
				resource = token.NextPageUrl.GetTextAfter(_client.BaseUrl);
				// Also passed as responseUrl, so a 200 reply makes ProcessResponse request this
				// page again and return that result.
				errorUrl = resource;
				retry = true;
			}
			do
			{
				try
				{
					// create request
					request = CreateAuthenticatedRequest(resource, Method.POST);
					restResponse = MakeRequest(request, cancellationToken, errorUrl);
					if (restResponse == null)
					{
						return null;
					}
					if (restResponse.StatusCode != HttpStatusCode.OK)
					{
						String errorMessage = GetErrorMsgFromJson(restResponse);
						Logging.Instance.LogError(string.Format(Properties.Resources.ErrorStatusNotOK, "GetAccounts", restResponse.StatusCode, errorMessage));
						throw CategorisedException(restResponse, errorMessage);
					};
					jsonResponse = GetContent<JsonList<JsonAccount>>(restResponse);
					// When fetching a continuation page, an empty page causes the same page URL to
					// be requested once more.
					if (retry && (jsonResponse.Resources.Count > 0 || pageReceived || errorUrl == null))
					{
						retry = false;
					}
					pageReceived = true;
				}
				catch (NetworkException)
				{
					if (System.Windows.Forms.MessageBox.Show(Properties.Resources.CommsErrrorRetry, "Server problem", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
					{
						retry = true;
						continue;
					}
					throw;
				}
			} while (retry);

			UpdateContinuationToken(ref token, jsonResponse);
			continuationToken = token;

			// Select is deferred, so MapAccounts runs, and any malformed uuid fails, only when the
			// caller enumerates the result.
			return jsonResponse != null ? jsonResponse.Resources.Select(MapAccounts) : null;
		}
		/// <summary>
		/// The Guid constructor throws on a malformed uuid. A missing Status maps to 0.
		/// </summary>
		private IBankAccount MapAccounts(JsonAccount jsonAccount)
		{
			IBankAccount ret = new BankAccount();
			ret.AccountID = new Guid(jsonAccount.uuid);
			ret.AccountNumber = jsonAccount.AccountNumber;
			ret.AccountName = jsonAccount.AccountName;
			ret.BankName = jsonAccount.SiteAccountUuid;
			ret.SiteAccountID = new Guid(jsonAccount.SiteAccountUuid);
			ret.Created = jsonAccount.Created;
			ret.LastDownloadDate = jsonAccount.LastDownloadDate;
			ret.RequiresRefresh = jsonAccount.RequiresRefresh;
			ret.SecondsSinceLastUpdated = jsonAccount.SecondsSinceLastUpdated;
			ret.Status = jsonAccount.Status.HasValue ? jsonAccount.Status.Value : 0;
			return ret;
		}
		/// <summary>
		/// Posts the retrieval criteria and handles each reply status differently. Unlike
		/// GetAccounts, it does not prompt the user to retry a network failure.
		/// </summary>
		public IEnumerable<IBankTransaction> GetTransactions(RetrievalCriteria postData,
																 ref IContinuationToken continuationToken,
																 CancellationToken cancellationToken)
		{
			if (!HasSageID())
				return null;

			var resource = BfGetTransactions;
			string errorUrl = null;
			var loopAround = false;
			var reRequested = false;
			JsonList<JsonTransaction> jsonResponse = null;


			var token = continuationToken as SimpleContinuationToken;
			if (ContinueToNextPage(token))
			{
				resource = token.NextPageUrl.GetTextAfter(_client.BaseUrl);
				errorUrl = resource;
				loopAround = true;
			}


			// create request
			IRestRequest request = CreateAuthenticatedRequest(resource, Method.POST, postData);
			IRestResponse restResponse = MakeRequest(request, cancellationToken, errorUrl);
			if (restResponse == null)
			{
				return null;
			}

			switch (restResponse.StatusCode)
			{
				case HttpStatusCode.OK:
					// If the single re-request is not 200, the break leaves the loop and the
					// earlier, empty page sets the continuation token.
					do
					{
						if (restResponse.StatusCode != HttpStatusCode.OK)
						{
							break;
						}
						jsonResponse = GetContent<JsonList<JsonTransaction>>(restResponse);

						if (loopAround)
						{
							if (jsonResponse.Resources.Count > 0 || reRequested)
							{
								loopAround = false;
							}
							else
							{
								reRequested = true;
								// An empty continuation page is requested once more, and
								// reRequested ends the loop on the next pass.
								request = CreateAuthenticatedRequest(resource, Method.POST, postData);
								restResponse = MakeRequest(request, cancellationToken, errorUrl);
								if (restResponse == null)
								{
									return null;
								}
							}
						}
					} while (loopAround);

					UpdateContinuationToken(ref token, jsonResponse);
					continuationToken = token;

					return jsonResponse != null ? jsonResponse.Resources.Select(MapTransactions) : null;

				// 206 means extra verification is needed. The event gets the page URL, and the
				// token is pointed at completeRefreshUrl so the next call resumes there. An empty
				// sequence, not null, is returned.
				case HttpStatusCode.PartialContent:
					var jsonMFAResponse = GetContent<JsonMFAResponse>(restResponse);
					OnMFARequired(jsonMFAResponse.Url);
					if (token == null)
					{
						  token = new SimpleContinuationToken();
					}
					token.MoreDataAvailable = true;
					token.NextPageUrl = jsonMFAResponse.completeRefreshUrl;
					continuationToken = token;
					return Enumerable.Empty<IBankTransaction>();

				// 204 means no transactions remain. The token is marked finished and null is
				// returned.
				case HttpStatusCode.NoContent:
					if (token == null)
					{
						token = new SimpleContinuationToken();
					}
					token.MoreDataAvailable = false;
					token.NextPageUrl = null;
					continuationToken = token;
					return null;

				// The body is parsed here and again in GetErrorMsgFromJson. A match on
				// InvalidAccountUuidOnMessage forces a fresh sign-in on the next operation before
				// the exception is thrown.
				case HttpStatusCode.BadRequest:
					JsonResponse response;
					try
					{
						response = GetContent<JsonResponse>(restResponse);
					}
					catch (Exception)
					{
						response = new JsonResponse();
					}
					if (response.PhaseDetails == InvalidAccountUuidOnMessage)
					{
						Cleanup();
					}
					throw CategorisedException(restResponse, GetErrorMsgFromJson(restResponse));
				default:
					throw CategorisedException(restResponse, GetErrorMsgFromJson(restResponse));

			}
		}

		/// <summary>
		/// DateTime.Parse uses the current culture and throws on text it cannot read. Like the
		/// other mapping, this runs only when the caller enumerates the result.
		/// </summary>
		private IBankTransaction MapTransactions(JsonTransaction jsonTransaction)
		{
			IBankTransaction ret = new BankTransaction();
			ret.Amount = jsonTransaction.Amount;
			ret.Category = jsonTransaction.Category;
			ret.Date = DateTime.Parse(jsonTransaction.Date);
			ret.Description = jsonTransaction.Description;
			ret.TransactionID = jsonTransaction.uuid;
			ret.Type = MapTypes(jsonTransaction.Type);
			ret.Status = jsonTransaction.Status;
			return ret;
		}


		/// <summary>
		/// Matches type text ignoring case. Anything unrecognised maps to NotSpecified.
		/// </summary>
		private BankFeedsTransactionType MapTypes(string type)
		{
			switch (type.ToLower())
			{
				case "credit":
					return BankFeedsTransactionType.Credit;
				case "debit":
					return BankFeedsTransactionType.Debit;
				case "other":
					return BankFeedsTransactionType.Other;
				case "unknown":
					return BankFeedsTransactionType.Unknown;
				default:
					return BankFeedsTransactionType.NotSpecified;
			}
		}

		/// <summary>
		/// The overload without a body posts to url with no payload. The generic overload sends
		/// data as JSON. Both sign in first and then share the status handling below.
		/// </summary>
		private void InvokeService(string url, string invoker, CancellationToken cancellationToken)
		{
			if (!HasSageID()) { return; }

			IRestRequest request = CreateAuthenticatedRequest(url, Method.POST);

			InvokeService(invoker, request, cancellationToken);
		}

		private void InvokeService<T>(string url, string invoker, T data, CancellationToken cancellationToken)
		{
			if (!HasSageID()) { return; }

			// create request
			IRestRequest request = CreateAuthenticatedRequest(url, Method.POST, data);

			InvokeService(invoker, request, cancellationToken);
		}

		/// <summary>
		/// Treats 200 and 204 as success. Any other status is logged under the invoker name and
		/// thrown as a categorised exception.
		/// </summary>
		private void InvokeService(string invoker, IRestRequest request, CancellationToken cancellationToken)
		{
			IRestResponse restResponse = MakeRequest(request, cancellationToken);
			// A null result means the operation was cancelled.
			if (restResponse == null) return;
			if (restResponse.StatusCode == HttpStatusCode.OK || restResponse.StatusCode == HttpStatusCode.NoContent) return;
			String errorMessage = GetErrorMsgFromJson(restResponse);
			Logging.Instance.LogError(string.Format(Properties.Resources.ErrorStatusNotOK, invoker, restResponse.StatusCode, errorMessage));
			throw CategorisedException(restResponse, errorMessage);
		}

		/// <summary>
		/// These four operations post to their endpoints and return nothing. Failure is always
		/// reported by exception, either from HasSageID or from InvokeService.
		/// </summary>
		public void UnRegister(CancellationToken cancellationToken)
		{
			InvokeService(BfUnRegister, "UnRegister", cancellationToken);
		}

		public void UnlinkBank(SiteAccount postData, CancellationToken cancellationToken)
		{
			InvokeService(BfUnlinkBank, "UnlinkBank", postData, cancellationToken);
		}

		public void LinkAccount(Account postData, CancellationToken cancellationToken)
		{
			InvokeService(BfLinkAccount, "LinkAccount", postData, cancellationToken);
		}

		public void UnlinkAccount(Account postData, CancellationToken cancellationToken)
		{
			InvokeService(BfUnlinkAccount, "UnlinkAccount", postData, cancellationToken);
		}

		/// <summary>
		/// Returns the Url field of the 200 reply body, or null if the operation was cancelled
		/// while polling.
		/// </summary>
		public string LinkBank(CancellationToken cancellationToken)
		{
			if (!HasSageID()) { return null; }

			// create request
			IRestRequest request = CreateAuthenticatedRequest(BfLinkBank, Method.POST);

			IRestResponse restResponse = MakeRequest(request, cancellationToken);
			if (restResponse == null)
			{
				return null;
			}
			if (restResponse.StatusCode != HttpStatusCode.OK)
			{
				throw CategorisedException(restResponse, GetErrorMsgFromJson(restResponse));
			}

			var jsonResponse = GetContent<JsonFastLinkUrl>(restResponse);

			return jsonResponse.Url;


		}

		/// <summary>
		/// Same flow as LinkBank, with the SiteAccount sent as the JSON body and a non-200 reply
		/// logged before it is thrown.
		/// </summary>
		public string UpdateBankCredentials(SiteAccount postData, CancellationToken cancellationToken)
		{
			if (!HasSageID()) { return null; }

			// create request
			IRestRequest request = CreateAuthenticatedRequest(BfUpdateBankCredentials, Method.POST, postData);

			IRestResponse restResponse = MakeRequest(request, cancellationToken);
			if (restResponse == null)
			{
				return null;
			}
			if (restResponse.StatusCode != HttpStatusCode.OK)
			{
				var error = GetErrorMsgFromJson(restResponse);
				Logging.Instance.LogError(string.Format(Properties.Resources.ErrorStatusNotOK, "UpdateBankCredentials", restResponse.StatusCode, error));
				throw CategorisedException(restResponse, error);
			}

			var jsonResponse = GetContent<JsonFastLinkUrl>(restResponse);

			return jsonResponse.Url;
		}

		#region EventCalling
		/// <summary>
		/// Does nothing when no handler is attached. Unlike the other events, it has no way for the
		/// handler to report a failure.
		/// </summary>
		protected void OnMFARequired(string url)
		{
			if (MFARequired != null)
			{
				MFARequired(this, new MFAEventArgs(url));
			}
		}

		/// <summary>
		/// A handler can set e.Exception to abort. That exception is thrown from here, which ends
		/// IsRegistered's loop or the MakeRequest call that raised the event.
		/// </summary>
		private void OnCreateSageId(string url)
		{
			if (CreateSageIdEvent != null)
			{
				var e = new CreateSageIdEventArgs(url);
				CreateSageIdEvent(this, e);
				if (e.Exception != null)
				{
					throw e.Exception;
				}
			}

		}

		/// <summary>
		/// Same contract as OnCreateSageId: an exception set by the handler is thrown from here.
		/// </summary>
		private void OnPasswordReset(string url)
		{
			if (PasswordResetEvent != null)
			{
				var e = new PasswordResetEventArgs(url);
				PasswordResetEvent(this, e);
				if (e.Exception != null)
				{
					throw e.Exception;
				}
			}

		}

		/// <summary>
		/// Raised both for a failed sign-in in IsRegistered and for a 403 reply in MakeRequest. An
		/// exception set by the handler is thrown from here.
		/// </summary>
		private void OnRegisterExisting(string url)
		{
			if (RegisterExistingEvent != null)
			{
				var e = new RegisterExistingEventArgs(url);
				RegisterExistingEvent(this, e);
				if (e.Exception != null)
				{
					throw e.Exception;
				}
			}

		}

		#endregion

	}
}
