using System.Collections.Generic;
using ESubs.Model.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
	/// <summary>
	/// One root, the mailbox, with three folders in this order: Inbox (the incoming mail, one node
	/// a kind of mail, named with its count), Outbox (the outgoing forms not yet sent) and Sent
	/// Items. With RTI the forms are sent by the payroll's own submissions, so the outgoing folders
	/// stay empty.
	/// </summary>
	public class TreeViewModel : ObservableObject, ITreeViewModel
	{
		public TreeViewModel()
		{
			Nodes = new ObservableCollection<NodeViewModel>();
		}

		public ObservableCollection<NodeViewModel> Nodes { get; private set; }

		public void Initialise(IMailboxData data, bool rtiEnabled)
		{
			var inbox = new NodeViewModel("Inbox");
			var incomingGroups = data.IncomingData.GroupBy(mail => mail.Category).OrderBy(group => group.Key);
			foreach (var group in incomingGroups)
			{
				var mail = group.ToList();
				inbox.Children.Add(new NodeViewModel(GetIncomingName(group.Key) + " (" + mail.Count + ")", mail) { Incoming = true });
			}

			var outbox = new NodeViewModel("Outbox");
			var sentItems = new NodeViewModel("Sent Items");
			if (!rtiEnabled)
			{
				AddCategories(outbox, data.OutgoingCategoriesUnsent, false);
				AddCategories(sentItems, data.OutgoingCategoriesSent, true);
			}

			var root = new NodeViewModel(ViewModelResources.HMRCMailbox) { Expanded = true };
			root.Children.Add(inbox);
			root.Children.Add(outbox);
			root.Children.Add(sentItems);

			Nodes.Clear();
			Nodes.Add(root);
		}

		private static void AddCategories(NodeViewModel folder, IList<IMailboxCategory> categories, bool sent)
		{
			foreach (var category in categories)
			{
				folder.Children.Add(new NodeViewModel(category.DisplayName, new List<EmployeeData>(category.Employees)) { Category = category, Sent = sent });
			}
		}

		/// <summary>
		/// The window knows the nodes of notices and reminders by the start of their names.
		/// </summary>
		private static string GetIncomingName(FormCategory category)
		{
			switch (category)
			{
				case FormCategory.P6:
					return "P6/P6B";
				case FormCategory.AR:
					return "Reminders";
				case FormCategory.NOT:
					return "Notices";
				case FormCategory.RTI:
					return "RTI Notices";
				default:
					return category.ToString();
			}
		}
	}
}
