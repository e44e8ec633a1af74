using System.Collections;
using System.Collections.ObjectModel;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.ViewModel
{
	/// <summary>
	/// A node of the mailbox tree: a folder, a kind of incoming mail, or an outgoing form category
	/// (sent or not). Items are what its list shows: the mail, or the category's employees.
	/// </summary>
	public class NodeViewModel : ObservableObject
	{
		private bool _selected;
		private bool _expanded;

		public NodeViewModel(string displayName) : this(displayName, new ArrayList())
		{
		}

		public NodeViewModel(string displayName, IList items)
		{
			DisplayName = displayName;
			Items = items;
			Children = new ObservableCollection<NodeViewModel>();
		}

		public string DisplayName { get; private set; }

		public IList Items { get; private set; }

		public ObservableCollection<NodeViewModel> Children { get; private set; }

		public IMailboxCategory Category { get; set; }

		public bool Incoming { get; set; }

		public bool Outgoing { get { return Category != null; } }

		public bool Sent { get; set; }

		public bool Selected
		{
			get { return _selected; }
			set
			{
				_selected = value;
				RaisePropertyChanged("Selected");
			}
		}

		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				_expanded = value;
				RaisePropertyChanged("Expanded");
			}
		}
	}
}
