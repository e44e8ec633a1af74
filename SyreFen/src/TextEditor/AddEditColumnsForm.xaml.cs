/*
 * A WPF dialog for choosing the columns shown on a content part and editing the properties of one
 * column at a time. Its lists come straight from the ColumnsEditor, and every add, remove and save
 * is handed to that editor. When the editor raises EditColumnChanged, the form rebinds its editing
 * controls to the editor's current EditableColumn, so edits in those controls are written directly
 * into that column object. The editing panel appears only while exactly one used column is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace SyreFen.TextEditor
{
	public partial class AddEditColumnsForm
	{
		ColumnsEditor columnsEditor;

		public AddEditColumnsForm(ColumnsEditor editor)
		{
			columnsEditor = editor;
			// The subscription is what keeps the editing controls in step with the editor:
			// selecting a column is passed to the editor, and this handler then picks up the
			// resulting EditableColumn.
			columnsEditor.EditColumnChanged += new EditablColumnChanged(columnsEditor_EditColumnChanged);
			this.InitializeComponent();
			this.DataContext = this;
			CurrentColumnsOnContentPartList = columnsEditor.UsedColumnNames;
			WorkingAvailableColumnsList = columnsEditor.UnusedColumnNames;

			EditableColumns = new ObservableCollection<Schema.V7_0.Column>();

			SetInitialComboBoxBindings();
			editingStackPanel.Visibility = Visibility.Hidden;
		}

		void columnsEditor_EditColumnChanged(object sender, EventArgs args)
		{
			// SetBinding replaces any earlier binding on the same property, so rebinding here
			// moves every editing control over to the newly chosen column.
			CurrentEditableColumn = columnsEditor.EditableColumn;
			ClearBindings();
			SetBindings();
		}

		public ObservableCollection<string> WorkingAvailableColumnsList { get; set; }

		public ObservableCollection<string> CurrentColumnsOnContentPartList { get; set; }

		[CLSCompliant(false)]
		public ObservableCollection<Schema.V7_0.Column> EditableColumns { get; set; }

		[CLSCompliant(false)]
		public Schema.V7_0.Column CurrentEditableColumn { get; set; }

		private void ClearBindings()
		{
			editReadOnlyFieldName.InputBindings.Clear();

		}

		private void SetInitialComboBoxBindings()
		{

			this.filterOperatorComboBox.ItemsSource = Enum.GetValues(typeof(Schema.V7_0.FilterOperator));
		}

		private void SetBindings()
		{

			// All bindings are two-way with the column as the source, so each change in a control
			// updates the column at once rather than waiting for Save.
			this.editReadOnlyFieldName.SetBinding(ContentProperty, new Binding("FieldName") { Source = CurrentEditableColumn, Mode = BindingMode.TwoWay });
			this.displayNameTextBox.SetBinding(TextBox.TextProperty, new Binding("DisplayName") { Source = CurrentEditableColumn, Mode = BindingMode.TwoWay });

			filterOperatorComboBox.SetBinding(Selector.SelectedItemProperty, new Binding("FilterOperator") { Source = CurrentEditableColumn, Mode = BindingMode.TwoWay });
			styleComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("DefaultStyle") { Source = CurrentEditableColumn, Mode = BindingMode.TwoWay });

			isAlwaysHiddenCheckbox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsAlwaysHidden"){Source = CurrentEditableColumn, Mode = BindingMode.TwoWay});
			isVisibleCheckBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsVisible"){Source = CurrentEditableColumn, Mode = BindingMode.TwoWay});

		}

		private void listBoxUsed_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			//check if anything is selected
			if (((ListBox)sender).SelectedItems.Count != 1)
			{
				editingStackPanel.Visibility = Visibility.Hidden;
				return;
			}

			try
			{
				editingStackPanel.Visibility = Visibility.Visible;

				string selectedText = (string)((ListBox)sender).SelectedItem;
				columnsEditor.SetCurrentEditableColumn(selectedText);
			}
			catch (Exception ex)
			{
				App._logger.Error("There has been a problem executing EventHandler listBoxUsed_SelectionChanged", ex);

			}
		}

		private void addToContentPartButton_Click(object sender, RoutedEventArgs e)
		{
			AddToContentPart();
			listBoxUsed.SelectedItems.Clear();
			// After adding, the last entry in the used list is selected and scrolled into view,
			// which also fires the selection handler and opens the editing panel for it.
			if (listBoxUsed.Items != null && listBoxUsed.Items.Count > 0)
			{
				listBoxUsed.SelectedItem = listBoxUsed.Items[listBoxUsed.Items.Count - 1];
				listBoxUsed.ScrollIntoView(listBoxUsed.SelectedItem);
			}
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		private void btnSave_Click(object sender, RoutedEventArgs e)
		{
			// The dialog result is whatever SaveChanges returns, so a failed save closes the
			// dialog as not accepted.
			DialogResult = columnsEditor.SaveChanges();
			Close();
		}

		private void removeFromContentPartButton_Click(object sender, RoutedEventArgs e)
		{
			RemoveFromContentPart();
		}

		private void AddToContentPart()
		{
			if (listBoxUnused.SelectedItems.Count > 0)
			{
				// The selected strings are copied into a new list, and this list is what the
				// editor receives.
				var list = new List<String>();
				foreach (var item in listBoxUnused.SelectedItems)
				{
					list.Add((string)item);
				}
				columnsEditor.AddColumnToContentPart(list);
			}
		}

		private void RemoveFromContentPart()
		{
			if (listBoxUsed.SelectedItems.Count > 0)
			{
				var list = new List<String>();
				foreach (var item in listBoxUsed.SelectedItems)
				{
					list.Add((string)item);
				}
				columnsEditor.RemoveColumnFromContentPart(list);
			}
		}

	}
}
