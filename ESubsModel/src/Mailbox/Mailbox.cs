/*
 * Coordinates the mailbox between the client store, the HMRC server side and the user interface.
 * It keeps a cached list of mail items, fills it from the client store on LoadMail and merges
 * downloads into it when the server manager reports completion. Deleting and applying go through
 * the client manager and then mark the cached copies. Changes are reported through MailChanged
 * with to-be-deleted items left out, and failures are logged and reported through ErrorRaised
 * rather than thrown.
 */
namespace ESubs.Model.Mailbox
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Text;
    using ESubs.Model.Interfaces;
    using ESubs.Model.Interfaces.Mailbox;


    public class Mailbox : IMailbox
	{
		private ISageMessageManager _sageMessageManager;
		private readonly IClientMailManager _clientMailManager;
		private readonly IServerMailManager _serverMailManager;
		private readonly ClientOptions _options;
		private readonly IMailLogManager _appliedMailLogManager;

		[DllImport("hhctrl.ocx", SetLastError = true)]
		private static extern IntPtr HtmlHelp(IntPtr hWndCaller, string helpFile, int command, int data);

		public event EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;
		public event EventHandler<IncomingMailProgressEventArgs> IncomingMailProgress;
		public event EventHandler<EventArgs> IncomingMailComplete;
		public event EventHandler<MailChangedEventArgs> MailChanged;
		public event EventHandler<MailErrorEventArgs> ErrorRaised;

		/// <summary>
		/// Cached items, including those marked to be deleted; replaced on LoadMail and merged in
		/// OnIncomingMailComplete.
		/// </summary>
		private List<MailItem> _mail = new List<MailItem>();
		
		public Mailbox(ISageMessageManager sageMessageManager, IClientMailManager clientMailManager, IServerMailManager serverMailManager, ClientOptions options, IMailLogManager appliedMailLogManager)
		{
			// permanently enable TLS 1.0, 1.1 and 1.2 support
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

			_sageMessageManager = sageMessageManager;
			_sageMessageManager.VersionCheckMessageComplete += OnVersionCheckMessageComplete;
			_clientMailManager = clientMailManager;
			_serverMailManager = serverMailManager;
			// Body downloads report through the same handlers as full mail checks, so listeners
			// see one set of progress and completion events.
			_serverMailManager.IncomingMailProgress += OnIncomingMailProgress;
			_serverMailManager.IncomingMailComplete += OnIncomingMailComplete;
			_serverMailManager.DownloadMailBodyProgress += OnIncomingMailProgress;
			_serverMailManager.DownloadMailBodyComplete += OnIncomingMailComplete;

			_options = options;
            _appliedMailLogManager = appliedMailLogManager;
        }

		#region IMailbox Members

		public void SendSageVersionCheckMessage()
		{
			_sageMessageManager.SendSageVersionCheckMessage();
		}

		public bool RTIEnabled
		{
			get { return _options.RTIEnabled; }
		}

		public string CompanyName
		{
			get { return _serverMailManager.Credentials.CompanyName; }
		}

		public string HelpFilePath
		{
			get { return _options.HelpFilePath; }
		}

		public void LoadMail()
		{
			try
			{
				// On failure the previous cache is kept, and the auto-check or completion steps
				// below still run.
				_mail = _clientMailManager.LoadMailHeaders();
			}
			catch ( Exception e)
			{
				var msg = "There was an error loading the mail items.";
				Logger.Log(e, msg);
				OnErrorRaised(msg);
			}

			if (_options.AutoCheckNewMail)
			{
				CheckIncomingMail();
			}
			else
			{
				// Without an automatic check, completion and MailChanged are raised here, so
				// listeners get the same signal a finished download gives.
				if (IncomingMailComplete != null)
				{
                    IncomingMailComplete(this, EventArgs.Empty);                    
				}
				OnMailChanged();
			}
		}

		public void LoadMailBody(List<MailItem> mailItems)
		{
			try
			{
				_serverMailManager.DownloadMail(mailItems);
			}
			catch (Exception e)
			{
				var msg = "There was an error downloading the selected mail items.";
				Logger.Log(e, msg);
				OnErrorRaised(msg);
			}
		}

		public void CheckIncomingMail()
		{
			try
			{
				// Passes the high watermark of each registered category, keyed by its category
				// string.
				_serverMailManager.DownloadAllMail(_clientMailManager.Watermarks);
			}
			catch (Exception e)
			{
				Logger.Log(e, "Failed to check mail at HMRC.");
                OnErrorRaised("Failed to check mail at HMRC.");
            }
		}

		public void CancelCheckIncomingMail()
		{
			_serverMailManager.CancelDownloadAllMail();
		}

		public void DeleteMail(List<MailItem> mailItems)
		{
			try
			{
				// Only the items the client store accepted come back, so failed ones stay visible.
				var deleted = _clientMailManager.DeleteMail(mailItems);

				if (deleted.Count > 0)
				{
					foreach (var item in _mail)
					{
						if (deleted.Exists(d => d.ID == item.ID && d.FormType == item.FormType))
						{
							// Marked on the cached copies too, since the loaded items may be
							// different objects with the same ID and form type (IDs repeat across form types).
							item.State = FormState1.formStateTobeDeleted;
						}
					}
					OnMailChanged();
				}
			}
			catch (Exception e)
			{
				var msg = "There was an error deleting the selected mail items.";
				Logger.Log(e, msg);
				OnErrorRaised(msg);
			}
		}

		public List<IMailActionResult> ApplyMail(List<MailItem> mailItems)
		{
			try
			{
				var results = _clientMailManager.ApplyMail(mailItems);

                //only mark successfuly as deleted
				var deleted = results.FindAll(result => result.Success).ConvertAll(result => result.Mail);
				// DeleteMail catches and reports its own errors, so the results are still returned
				// if marking fails.
				DeleteMail(deleted);

				return results;
			}
			catch (Exception e)
			{
				var msg = "There was an error applying the selected mail items.";
				Logger.Log(e, msg);
				OnErrorRaised(msg);
				return new List<IMailActionResult>();
			}
		}
		
		public void LaunchHelp()
		{          
            LaunchHelp(HelpFilePath, "e-submissions & HMRC mailbox/IRSECUREMAILBOX_OVERVIEW.htm");
        }

        private bool LaunchHelp(string chmfile, string topic)
        {
            if (!File.Exists(chmfile))
            {
                return false;
            }
            var buffer = new StringBuilder();

            // Builds the file::/topic form, for example help.chm::/page.htm; with no topic the
            // file alone is opened.
            buffer.Append(chmfile);
            if (!string.IsNullOrEmpty(topic))
                buffer.AppendFormat("::/{0}", topic);

            // HtmlHelp returns a zero handle on failure; false is also returned above when the
            // file does not exist.
            return HtmlHelp(IntPtr.Zero, buffer.ToString(), 0, 0) != IntPtr.Zero;
        }
        #endregion
		#region Event Handling - incoming control

		void OnVersionCheckMessageComplete(object sender, MessageResultVersionCheckEventArgs args)
		{
			if (VersionCheckMessageComplete != null)
			{
				// The original sender is passed on, unlike the events that Mailbox raises itself.
				VersionCheckMessageComplete(sender, args);
			}
		}

		void OnIncomingMailProgress(object sender, IncomingMailProgressEventArgs e)
		{
			if (IncomingMailProgress != null)
			{
				IncomingMailProgress(sender, e);
			}
		}

		void OnIncomingMailComplete(object sender, IncomingMailCompleteEventArgs e)
		{
			// When the server reports an error, the received data is ignored and only the
			// completion, change and error events are raised.
			var hasError = !string.IsNullOrEmpty(e.ErrorMessage);

			if (!hasError)
			{
				var newData = new List<MailItem>();

				foreach (var data in e.Data)
				{
					// Items match on ID and FormType together. For example, with (5, P6) and (5,
					// P9 marked to be deleted) cached, incoming (5, P6), (5, P9) and (7, P6)
					// replace the first, leave the second and append the third.
					var existing = _mail.FindIndex(item => item.ID == data.ID && item.FormType == data.FormType);

					if (existing == -1)
					{
						newData.Add(data);
					}
					else
					{
						// don't update delete state - things will get remote deleted but until we delete locally we don't know about them
						if (_mail[existing].State != FormState1.formStateTobeDeleted)
						{
							_mail[existing] = data;
						}
					}
				}

				_mail.AddRange(newData);
				// Only newly added items are written to the client store; replaced items are not.
				_clientMailManager.UpdateClient(newData);
			}

			if (IncomingMailComplete != null)
			{
				IncomingMailComplete(sender, EventArgs.Empty);
			}

			OnMailChanged();

			// The error is raised last, after listeners have had the completion event and the
			// current list.
			if (hasError)
			{
				OnErrorRaised(e.ErrorMessage);
			}
		}

		private void OnMailChanged()
		{
			if (MailChanged != null)
			{
				// Listeners get a new filtered list, not the cache itself.
				MailChanged(this, new MailChangedEventArgs { Data = _mail.FindAll(m => m.State != FormState1.formStateTobeDeleted) });
			}
		}

		private void OnErrorRaised(string message)
		{
			if (ErrorRaised != null)
			{
				ErrorRaised(this, new MailErrorEventArgs { Message = message });
			}
		}
		#endregion
	}

	/// <summary>
	/// Describes an outgoing form category. The name, form type and tax year end are fixed at
	/// construction, while employees and submission data are set later.
	/// </summary>
	public class MailboxCategory : IMailboxCategory
	{
		public MailboxCategory(string displayName, OutgoingFormType type, DateTime taxYearEnd)
		{
			DisplayName = displayName;
			FormType = type;
			TaxYearEnd = taxYearEnd;
		}

		public string DisplayName { get; private set; }
		public OutgoingFormType FormType { get; private set; }
		public DateTime TaxYearEnd { get; private set; }
		public IList<EmployeeData> Employees { get; set; }
		public ISubmissionData SubmissionData { get; set; }
	}
}
