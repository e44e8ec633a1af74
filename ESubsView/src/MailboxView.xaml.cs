/*
 * Code-behind for a mailbox window that turns menu and command events into calls on the
 * MailboxViewModel held in DataContext, and keeps a navigation tree in step with the model. The
 * tree's first root node has Inbox, Outbox and Sent children, reached by the MailView enum or by
 * the fixed indexes 0, 1 and 2. Commands act on IncomingListView when it is visible, and otherwise
 * on ActiveListView, which is CarListView when visible and OutgoingListView if not. After a modal
 * dialog, a delete or a submit, the code finds the folder child whose name matches the earlier
 * tree selection and selects it again.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using ESubs.ViewModel;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.View
{
	/// <summary>
	/// Interaction logic for MailboxView.xaml
	/// </summary>
	public partial class MailboxView : Window
	{
		/// <summary>
		/// Values are cast to int and used as child indexes under the root node in SelectView, so
		/// the order must stay Inbox 0, Outbox 1, SentItems 2.
		/// </summary>
		private enum MailView
		{ Inbox, Outbox, SentItems };
		public MailboxView()
		{
			this.InitializeComponent();
			this.SizeChanged += new SizeChangedEventHandler(MailboxView_SizeChanged);
		}

		public MailboxView(MailboxViewModel viewModel) : this() 
		{
			this.DataContext = viewModel;
			// Model errors are shown in a message box owned by this window.
			viewModel.ErrorRaised += new EventHandler<MailErrorEventArgs>(viewModel_ErrorRaised);
		}

		void viewModel_ErrorRaised(object sender, MailErrorEventArgs e)
		{
			MessageBoxEx.Show(this, e.Message);
		}

		private MailboxViewModel ViewModel
		{
			get { return this.DataContext as MailboxViewModel; }
		}

		private void MailboxView_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Heights are the grid height minus fixed offsets: a 600 grid gives 565 for the
			// incoming list and 510 for the outgoing and car lists.
			IncomingListView.Height = this.gridMain.ActualHeight - 35;
			this.OutgoingListView.Height = this.gridMain.ActualHeight - 90;
            this.CarListView.Height = this.gridMain.ActualHeight - 90;
        }

		private void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Only the incoming list's selection is checked, whichever list raised the
			// double-click.
			if( IncomingListView.SelectedItems.Count > 0 )
				this.OpenSelection();
		}

		private void ExecuteOpen(object sender, ExecutedRoutedEventArgs e)
		{
			this.OpenSelection();
		}

		private void CanOpenExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Defaults to false, so Open is enabled only when the incoming list exists, is visible
			// and has a selection.
			e.CanExecute = false;
			if (IncomingListView != null && this.IncomingListView.Visibility == Visibility.Visible)
				e.CanExecute = IncomingListView.SelectedItems.Count > 0;
		}

		private void OpenSelection()
		{
			NoticeView view = new NoticeView();
			NoticeViewModel viewModel = view.DataContext as NoticeViewModel;
			viewModel.ProcessingDate = (this.DataContext as MailboxViewModel).Data.ProcessingDate;
			viewModel.SetItems(IncomingListView.SelectedItems, (this.DataContext as MailboxViewModel).Mailbox);
			// The tree selection is captured before the modal dialog so that the matching Inbox
			// child can be selected after it closes.
			NodeViewModel selectedNodeVM = TreeView.SelectedItem as NodeViewModel;
			view.Owner = this;
			view.ShowDialog();
			NodeViewModel incomingNodeVM = ((TreeView.Items[0] as NodeViewModel).Children[0] as NodeViewModel);
			string itemName = selectedNodeVM.DisplayName;
			if (selectedNodeVM.Incoming)
			{
				// Incoming names carry a suffix in brackets, so the text up to the space before
				// '(' is kept; "Notice (3)" gives pos 7 and "Notice".
				int pos = selectedNodeVM.DisplayName.IndexOf('(');
				itemName = selectedNodeVM.DisplayName.Substring(0, pos - 1);
			}
			foreach (NodeViewModel nvm  in incomingNodeVM.Children)
			{
				// Prefix match so a changed count still matches; only the first match is selected.
				if (nvm.DisplayName.StartsWith(itemName))
				{
					nvm.Selected = true;
					break;
				}
			}
		}

		private void CanDeleteExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = false;
			// The incoming list takes precedence; the active list is consulted only when the
			// incoming one is hidden.
			if (IncomingListView != null && IncomingListView.Visibility == Visibility.Visible)
			{
				e.CanExecute = IncomingListView.SelectedItems.Count > 0;
				return;
			}
			if( ActiveListView != null )
				e.CanExecute = ActiveListView.SelectedItems.Count > 0;
		}
		private void ExecuteDelete(object sender, ExecutedRoutedEventArgs e)
		{
			MessageBoxResult result = MessageBoxEx.Show(this, "Are you sure you would like to delete the selected item(s)?", "Confirm Deletion",
						MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
			// Any answer but Yes returns before the model is touched.
			if (result != MessageBoxResult.Yes) return;
			NodeViewModel selectedNodeVM = TreeView.SelectedItem as NodeViewModel;
			// Uses the same precedence as CanDeleteExecute so the enabled state and the action
			// refer to the same list.
			ListView selectedListView = IncomingListView.Visibility == Visibility.Visible ? IncomingListView : ActiveListView;
			(this.DataContext as MailboxViewModel).Delete(selectedNodeVM, selectedListView.SelectedItems);
			NodeViewModel itemVMParent = null;
			// Picks the folder to search after deletion: sent outgoing goes to Sent (2), other
			// outgoing to Outbox (1), anything else to Inbox (0).
			if (selectedNodeVM.Outgoing)
			{
				if (selectedNodeVM.Sent)
				{
					itemVMParent = (TreeView.Items[0] as NodeViewModel).Children[2] as NodeViewModel;
				}
				else
				{
					itemVMParent = (TreeView.Items[0] as NodeViewModel).Children[1] as NodeViewModel;
				}
			}
			else
			{
				itemVMParent = ((TreeView.Items[0] as NodeViewModel).Children[0] as NodeViewModel);
			}
			bool gotItVM = false;
			foreach (NodeViewModel itemVM in itemVMParent.Children)
			{
				// Compares the first five characters, so "Notice (3)" still matches "Notice (2)"
				// through the shared "Notic" after counts change.
				if (itemVM.DisplayName.Substring(0, 5) == selectedNodeVM.DisplayName.Substring(0, 5))
				{
					itemVM.Selected = true;
					gotItVM = true;
					break;
				}
			}
			// When no child matched, the folder itself is selected and expanded instead.
			if (gotItVM == false)
			{
				itemVMParent.Selected = true;
				itemVMParent.Expanded = true;
			}
		}

		private void ExecuteHelpAbout(object sender, ExecutedRoutedEventArgs e)
		{
			HelpAbout dlg = new HelpAbout();
			dlg.Owner = this;
			dlg.ShowDialog();
		}

		private void ExecuteClose(object sender, ExecutedRoutedEventArgs e)
		{
			this.Close();
		}

		private void CanSubmitExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Submit is enabled only when the outgoing or car list has a selection.
			e.CanExecute = ActiveListView != null && ActiveListView.SelectedItems.Count > 0;
		}
		private void ExecuteSubmit(object sender, ExecutedRoutedEventArgs e)
		{
			NodeViewModel selectedNodeVM = TreeView.SelectedItem as NodeViewModel;
			ViewModel.Submit(selectedNodeVM ,this.ActiveListView.SelectedItems);
			
			// After submitting, the Outbox child (index 1) is searched for the node matching the
			// earlier selection.
			NodeViewModel outgoingNodeVM = ((TreeView.Items[0] as NodeViewModel).Children[1] as NodeViewModel);
			bool gotit = false;
			string itemName = selectedNodeVM.DisplayName;
			if (selectedNodeVM.Incoming)
			{
				int pos = selectedNodeVM.DisplayName.IndexOf('(');
				itemName = selectedNodeVM.DisplayName.Substring(0, pos - 1);
			}
			foreach (NodeViewModel nvm in outgoingNodeVM.Children)
			{
				if (nvm.DisplayName.StartsWith(itemName))
				{
					nvm.Selected = true;
					gotit = true;
					break;
				}
			}
            // With no match, selection falls back to the Outbox node, expanded.
            if (gotit == false)
            {
                outgoingNodeVM.Selected = true;
                outgoingNodeVM.Expanded = true;
            }
		}

        private void ExecuteNewMail(object sender, ExecutedRoutedEventArgs e)
        {
            // The new-mail dialog is given this window's mailbox before it opens.
            CheckMailView view = new CheckMailView();
            (view.DataContext as CheckMailViewModel).Mailbox = this.ViewModel.Mailbox;
            view.Owner = this;
            view.ShowDialog();
        }

		private void ExecuteHelp(object sender, ExecutedRoutedEventArgs e)
		{
			this.ViewModel.Mailbox.LaunchHelp();
		}
		private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			NodeViewModel nodeVM = e.NewValue as NodeViewModel;
			if (nodeVM != null)
			{
				string itemName = nodeVM.DisplayName;
				// Reminder and notice nodes allow one selection at a time, and the swap and clear
				// buttons are disabled with their icons dimmed to 0.4 opacity.
				if (itemName.StartsWith("Reminder") || itemName.StartsWith("Notice") || itemName.StartsWith("RTI Notice"))
				{
					IncomingListView.SelectionMode = SelectionMode.Single;
					cmdSwapSelection.IsEnabled = false;
					imgSwap.Opacity = 0.4;
					cmdClearSelection.IsEnabled = false;
					imgClear.Opacity = 0.4;
				}
				else
				{
					IncomingListView.SelectionMode = SelectionMode.Extended;
					cmdSwapSelection.IsEnabled = true;
					imgSwap.Opacity = 1.0;
					cmdClearSelection.IsEnabled = true;
					imgClear.Opacity = 1.0;
				}
				// The submit panel is shown only for P45 and P46 nodes.
				if (itemName.StartsWith("P45") || itemName.StartsWith("P46"))
				{
					spSubmit.Visibility = Visibility.Visible;
				}
				else
				{
					spSubmit.Visibility = Visibility.Collapsed;
				}
			}
		}

		private void cmdClearSelection_Click(object sender, RoutedEventArgs e)
		{
			// The active list is cleared when visible; otherwise the incoming list is.
			if (this.ActiveListView != null && this.ActiveListView.Visibility == Visibility.Visible)
			{
				this.ActiveListView.SelectedItems.Clear();
				return;
			}
			this.IncomingListView.SelectedItems.Clear();
		}

		private void cmdSwapSelection_Click(object sender, RoutedEventArgs e)
		{
			if (this.ActiveListView != null && this.ActiveListView.Visibility == Visibility.Visible)
			{
				// Inverts the selection item by item: with A, B, C and only B selected, A and C
				// end up selected.
				foreach (object obj in this.ActiveListView.Items)
				{
					if (this.ActiveListView.SelectedItems.Contains(obj))
					{
						this.ActiveListView.SelectedItems.Remove(obj);
					}
					else
					{
						this.ActiveListView.SelectedItems.Add(obj);
					}
					this.ActiveListView.Focus();
				}
				return;
			}
			foreach (object obj in this.IncomingListView.Items)
			{
				if (this.IncomingListView.SelectedItems.Contains(obj))
				{
					this.IncomingListView.SelectedItems.Remove(obj);
				}
				else
				{
					this.IncomingListView.SelectedItems.Add(obj);
				}
				this.IncomingListView.Focus();
			}
		}

		private void cmdInbox_Click(object sender, RoutedEventArgs e)
		{
			this.SelectView(MailView.Inbox);
		}

		private void cmdOutbox_Click(object sender, RoutedEventArgs e)
		{
			this.SelectView(MailView.Outbox);
		}

		private void cmdSentItems_Click(object sender, RoutedEventArgs e)
		{
			this.SelectView(MailView.SentItems);
		}

		/// <summary>
		/// Collapses all three folders, then expands and selects the one whose index equals the
		/// enum value.
		/// </summary>
		private void SelectView(MailView view)
		{
			var rootVM = (this.DataContext as MailboxViewModel).TreeViewModel;

			foreach (NodeViewModel nvm in rootVM.Nodes[0].Children)
			{
				nvm.Expanded = false;
			}
			rootVM.Nodes[0].Children[(int)view].Expanded = true;
			rootVM.Nodes[0].Children[(int)view].Selected = true;
		}

		/// <summary>
		/// CarListView wins when visible; otherwise OutgoingListView is returned even if hidden, so
		/// callers test Visibility themselves.
		/// </summary>
		private ListView ActiveListView
		{
			get 
			{
				if (this.CarListView != null && this.CarListView.Visibility == Visibility.Visible)
				{
					return this.CarListView;
				}
				else
				{
					return OutgoingListView;
				}
			}
		}
    }

}
