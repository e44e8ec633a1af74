/*
 * A WPF dialog for choosing which columns a content part sorts on, putting those sorts in order
 * and setting each one's direction. Its lists are the SortsEditor's own collections, and every
 * add, remove, move, direction change and save is passed on to that editor. Selection in the used
 * list decides whether the move buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SyreFen.TextEditor
{
	public partial class AddEditSortsForm
	{
		SortsEditor sortsEditor;

		public AddEditSortsForm(SortsEditor editor)
		{
			sortsEditor = editor;
			this.InitializeComponent();
			this.DataContext = this;
			WorkingAvailableColumnsList = sortsEditor.UnusedColumns;
			CurrentSortsOnContentPartList = sortsEditor.SortsOnContentPart;
		}

		public ObservableCollection<string> WorkingAvailableColumnsList { get; set; }

		public ObservableCollection<SortElementDisplay> CurrentSortsOnContentPartList { get; set; }

		/// <summary>
		/// These flags have no change notification, so the selection handler also copies them onto
		/// the buttons' IsEnabled.
		/// </summary>
		public bool CanMoveUp { get; set; }

		public bool CanMoveDown { get; set; }

		private void removeFromContentPartButton_Click(object sender, RoutedEventArgs e)
		{
			RemoveFromContentPart();
		}

		private void listBoxUsed_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			//check if anything is selected
			if (((ListBox)sender).SelectedItems.Count != 1)
			{
				CanMoveDown = false;
				CanMoveUp = false;
			}
			else
			{
				//if selection isn't on first index - Up is valid
				var index = ((ListBox)sender).SelectedIndex;
				var maxIndex = ((ListBox)sender).Items.Count - 1;
				// With three sorts, selecting index 2 leaves up enabled and disables down;
				// selecting index 0 disables up.
				CanMoveUp = (index == 0 ? false : true);
				CanMoveDown = (index == maxIndex ? false : true);

			}
			moveUpButton.IsEnabled = CanMoveUp;
			moveDownButton.IsEnabled = CanMoveDown;
		}

		private void moveUpButton_Click(object sender, RoutedEventArgs e)
		{
			MoveItem(true);
		}

		private void moveDownButton_Click(object sender, RoutedEventArgs e)
		{
			MoveItem(false);
		}

		private void MoveItem(bool moveUp)
		{
			// The move buttons are enabled only for a single selection that is not already at the
			// end it would move past, so the shifted index stays inside the list.
			var index = listBoxUsed.SelectedIndex;
			var selectedText = (SortElementDisplay)listBoxUsed.SelectedItem;
			sortsEditor.MoveElement(selectedText, moveUp);
			// After the editor swaps the element, the selection follows it by one place, so
			// repeated clicks keep moving the same sort.
			index = moveUp ? --index : ++index;
			listBoxUsed.SelectedIndex = index;
			listBoxUsed.ScrollIntoView(listBoxUsed.Items[index]);
		}

		private void btnSave_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = sortsEditor.SaveChanges();
			Close();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		private void addToContentPartButton_Click(object sender, RoutedEventArgs e)
		{
			AddSortToContentPart();
			listBoxUsed.SelectedItems.Clear();
			if (listBoxUsed.Items != null && listBoxUsed.Items.Count > 0)
			{
				listBoxUsed.SelectedItem = listBoxUsed.Items[listBoxUsed.Items.Count - 1];
				listBoxUsed.ScrollIntoView(listBoxUsed.SelectedItem);
			}
		}

		private void AddSortToContentPart()
		{
			if (listBoxUnused.SelectedItems.Count > 0)
			{
				var list = new List<String>();
				foreach (var item in listBoxUnused.SelectedItems)
				{
					list.Add((string)item);
				}
				sortsEditor.AddSortToContentPart(list);
			}
		}

		private void RemoveFromContentPart()
		{
			if (listBoxUsed.SelectedItems.Count > 0)
			{
				var list = new List<String>();
				foreach (SortElementDisplay item in listBoxUsed.SelectedItems)
				{
					// Used entries are SortElementDisplay objects, so their Name is sent to the
					// editor instead of the displayed item.
					list.Add(item.Name);
				}
				sortsEditor.RemoveSortFromContentPart(list);
			}
		}

		private void directionCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Every sort's direction is applied again, not only the one whose combo changed, and
			// an ItemIndex of 0 means ascending.
			CurrentSortsOnContentPartList.ToList().ForEach(te =>
				{
					var selectedValueIsASC = (te.ItemIndex == 0 ? true : false);
					sortsEditor.SetDirection(te, selectedValueIsASC);
				});
		}
	}
}
