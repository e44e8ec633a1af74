/*
 * Reads and writes the client-side store of incoming mail for a set of registered form categories.
 * RegisterMailType must be called for each category before LoadMailHeaders or Watermarks, because
 * both walk only the registered map and otherwise return empty results. LoadMailHeaders turns each
 * stored summary into a MailItem through the factory. DeleteMail and UpdateClient write item state
 * back through the form state provider. ApplyMail hands actionable items to a MailActionerManager
 * and passes the successful results to the mail log.
 */
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;
namespace ESubs.Model.Mailbox
{
	using System;
	using System.Collections.Generic;
	using ESubs.Model.Interfaces;
	using ESubs.Model.Interfaces.Mailbox;

	public class ClientMailManager : IClientMailManager
	{
		/// <summary>
		/// When the summary or form state provider is null, the methods that use it return an empty
		/// result or do nothing.
		/// </summary>
		private readonly IIncomingFormCategoryStateDataProvider1 _clientSummaryData;
		private readonly IIncomingFormStateDataProvider1 _clientMailData;
		private readonly IIncomingNotificationData _clientActionerData;
		private readonly IMailLogManager _appliedMailLogManager;
		private readonly IMailItemFactory _mailItemFactory;		

		/// <summary>
		/// Supplies a new MailItemFactory; the other constructor lets callers pass their own
		/// factory.
		/// </summary>
		public ClientMailManager (IIncomingFormCategoryStateDataProvider1 clientSummaryData, IIncomingFormStateDataProvider1 clientMailData, IIncomingNotificationData clientActionerData, IMailLogManager mailLogManager) : this(clientSummaryData, clientMailData, clientActionerData, mailLogManager, new MailItemFactory())
		{
		}

		public ClientMailManager (IIncomingFormCategoryStateDataProvider1 clientSummaryData, IIncomingFormStateDataProvider1 clientMailData, IIncomingNotificationData clientActionerData, IMailLogManager mailLogManager, IMailItemFactory mailItemFactory)
		{
			_clientSummaryData = clientSummaryData;
			_clientMailData = clientMailData;
			_clientActionerData = clientActionerData;
			_appliedMailLogManager = mailLogManager;
			_mailItemFactory = mailItemFactory;
		}

		/// <summary>
		/// Maps each registered category to the string key that Watermarks uses.
		/// </summary>
		private readonly Dictionary<FormCategory1, string> _formCategories = new Dictionary<FormCategory1, string>();
		
		public void RegisterMailType (FormCategory1 category, string categoryString)
		{
			// Dictionary.Add throws ArgumentException when the category is already registered.
			_formCategories.Add(category, categoryString);
		}

		#region IClientMailManager Members

		public List<MailItem> LoadMailHeaders()
		{
			var mailItems = new List<MailItem>();

			if (_clientSummaryData != null)
			{
				foreach (var item in _formCategories)
				{
					var category = item.Key;
					// The provider must be pointed at a category before its Iterator and
					// CurrentItem are read. Each category reloads it, so items from all categories
					// end up in one list.
					_clientSummaryData.InitialiseCurrentData(ref category);

					var iterator = _clientSummaryData.Iterator;
					if (iterator != null && iterator.MoveFirst())
					{
						// The loop is do-while because MoveFirst has already placed the iterator
						// on the first item; CurrentItem is read once per position.
						do
						{
							var summaryState = _clientSummaryData.CurrentItem;
							var mailItem = _mailItemFactory.Create(summaryState);
							mailItems.Add(mailItem);
						} while (iterator.MoveNext());
					}
				}
			}
			return mailItems;
		}

		public List<MailItem> DeleteMail(List<MailItem> mailItems)
		{
			var deleted = new List<MailItem>();

			if (_clientMailData != null)
			{
				foreach (var mailItem in mailItems)
				{
					IIncomingFormState1 id = mailItem;
					var prevState = id.State;
					// The state is set on the item itself before SetState and put back if the
					// store refuses, so a failed item is not left marked for deletion.
					id.State = FormState1.formStateTobeDeleted;
					if (_clientMailData.SetState(ref id))
					{
						deleted.Add(mailItem);
					}
					else
					{
						id.State = prevState;
						Logger.Log(LogEntryType.Error, "Failed to delete mail item ID = " + id.ID);
					}
				}
			}
			return deleted;
		}

		public List<IMailActionResult> ApplyMail(List<MailItem> mailItems)
		{
			var actioner = new MailActionerManager(_clientActionerData);
			var appliedMail = new List<IMailActionResult>();

			foreach (var mailItem in mailItems)
			{
				var actionableMailItem = mailItem as IActionableMailItem;
				// Items that are not IActionableMailItem, or whose CanAction is false, are skipped
				// and get no result.
				if (actionableMailItem != null && actionableMailItem.CanAction)
				{
					appliedMail.Add (actioner.Action(mailItem));
				}
			}
		    AppendToAppliedMailLog(appliedMail);
			return appliedMail;
		}

		public void UpdateClient(List<MailItem> mail)
		{
			if (_clientMailData != null)
			{
				foreach (var item in mail)
				{
					IIncomingFormState1 id = item;
					if (!_clientMailData.SetState(ref id))
					{
						Logger.Log(LogEntryType.Error, "Failed to update client mail item: ID = " + id.ID + "Subject = " + id.Summary.Subject);
					}
				}
			}
		}

		public Dictionary<string, int> Watermarks
		{
			get
			{
				var watermarks = new Dictionary<string, int>();

				if (_clientSummaryData != null)
				{
					foreach (var item in _formCategories)
					{
						var category = item.Key;
						_clientSummaryData.InitialiseCurrentData(ref category);
						// Keyed by the category string, so when two categories share a string only
						// the last one's watermark is kept.
						watermarks[item.Value] = _clientSummaryData.get_HighWatermark(ref category);
					}
				}
				return watermarks;
			}
		}

		public Dictionary<FormCategory1, string> FormCategories
		{
			// Returns a copy, so callers cannot add or remove registrations.
			get { return new Dictionary<FormCategory1, string>(_formCategories); }
		}

		#endregion

        private void AppendToAppliedMailLog(List<IMailActionResult> appliedMailResults)
        {
            // Only successful results are logged, and AddMail is not called at all when none
            // succeeded.
            var appliedMailToLog = appliedMailResults.FindAll(result => result.Success);

            if (appliedMailToLog.Count > 0)
            {
                _appliedMailLogManager.AddMail(appliedMailToLog);
            }
        }
    }
}
