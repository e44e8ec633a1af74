using System.Collections.ObjectModel;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.ViewModel
{
	/// <summary>
	/// The folder tree of the mailbox window, built again from the mailbox data whenever it changes.
	/// </summary>
	public interface ITreeViewModel
	{
		ObservableCollection<NodeViewModel> Nodes { get; }

		void Initialise(IMailboxData data, bool rtiEnabled);
	}
}
