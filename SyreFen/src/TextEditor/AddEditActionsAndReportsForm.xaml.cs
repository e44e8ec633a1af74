/*
 * Hosts a dialog for editing the actions or reports attached to a content part, with the list work
 * handed to a TargetItemEditorBase passed in. The window is its own DataContext and binds the
 * editor's collections of available targets, used targets and element displays, so the editor's
 * changes to those collections show in the lists. Add, remove, move and checkbox handlers each
 * call into the editor or change the selected element, then set IsFormDirty. For an ActionsEditor,
 * selecting one used item shows the checkbox panel, and every checkbox change pushes all elements
 * back through Sync.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Interaction logic for AddEditActionsAndReportsForm.xaml
    /// </summary>
    public partial class AddEditActionsAndReportsForm : Window
    {
        /// <summary>
        /// Registered as a dependency property so bindings are told when it changes; it starts
        /// false and the handlers below only ever set it to true.
        /// </summary>
        public static readonly DependencyProperty IsFormDirtyProperty =
            DependencyProperty.Register("IsFormDirty", typeof(Boolean), typeof(AddEditActionsAndReportsForm), new PropertyMetadata(false));
        /// <summary>
        /// Owns the lists and filtering state; the form only forwards selections and flags to it.
        /// </summary>
        private TargetItemEditorBase targetItemEditor;

        public bool IsFormDirty
        {
            get { return (bool)GetValue(IsFormDirtyProperty); }
            set { SetValue(IsFormDirtyProperty, value); }
        }


        public AddEditActionsAndReportsForm(TargetItemEditorBase editor)
        {
            this.targetItemEditor = editor;
            // Runs before InitializeComponent and before DataContext is set, because the title
            // properties raise no change notification and bindings must find CONCAT_STRING already
            // filled.
            MakeTitles();
            InitializeComponent();
            this.DataContext = this;
            this.CanMoveUp = false;
            this.CanMoveDown = false;
            // CanMoveUp and CanMoveDown are plain properties, so the buttons are enabled by hand
            // here and again after each selection change.
            this.moveUpButton.IsEnabled = CanMoveUp;
            this.moveDownButton.IsEnabled = CanMoveDown;
            this.WorkingAvailableTargetsList = targetItemEditor.UnusedTargets;
            this.CurrentTargetsOnContentPart = targetItemEditor.TargetsUsedOnContentPart;
            this.CurrentElementsOnContentPart = targetItemEditor.ElementsOnContentPart;
            // Set after InitializeComponent because the FilterMethod setter clears filterBox,
            // which must exist by then.
            this.FilterMethod = 0;
            this.targetItemEditor.SetUpInitialFilter();
            // Assigning Text raises filterBox_TextChanged, which filters the available list by the
            // editor's initial string.
            if (!string.IsNullOrEmpty(this.targetItemEditor.InitialFilterString))
            {
                this.filterBox.Text =
                    this.targetItemEditor.InitialFilterString;
            }

            // Stays hidden until exactly one used action is selected.
            this.editingStackPanel.Visibility = Visibility.Collapsed;
        }

        public void MakeTitles()
        {
            if (this.targetItemEditor is ReportsEditor)
            {
                this.CONCAT_STRING = "Reports";
            }
            else
            {
                this.CONCAT_STRING = "Actions";
            }
        }

        /// <summary>
        /// Holds "Reports" or "Actions", chosen by MakeTitles, and is joined into the three title
        /// properties, for example "Edit Reports".
        /// </summary>
        string CONCAT_STRING { get; set; }
        const string AVAILABLE = "Available";
        const string ON_CONTENT_PART = "on Content Part";
        const string EDIT = "Edit";

        public string AvailableTargetsListBoxTitle
        {
            get
            {
                return $"{AVAILABLE} {this.CONCAT_STRING}";
            }
        }

        public string TargetsOnContentPartListBoxTitle
        {
            get
            {
                return $"{this.CONCAT_STRING} {ON_CONTENT_PART}";
            }
        }

        public string FormTitle
        {
            get
            {
                return $"{EDIT} {this.CONCAT_STRING}";
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        public ObservableCollection<Tuple<string, string>> CurrentTargetsOnContentPart { get; set; }

        public ObservableCollection<Tuple<string, string>> WorkingAvailableTargetsList { get; set; }

        public ObservableCollection<TargetedContentPartElementDisplay> CurrentElementsOnContentPart { get; set; }

        /// <summary>
        /// Returns 0 when the editor's FilterByFlag is true and 1 for any other value; setting it
        /// changes the flag, empties the filter box and refilters with empty text.
        /// </summary>
        public int FilterMethod
        {
            get
            {
                if (this.targetItemEditor.FilterByFlag != true)
                {
                    return 1;
                }
                return 0;
            }

            set
            {
                this.targetItemEditor.SetFilterFlag(value);
                // Clearing the box also raises filterBox_TextChanged, so the next line filters a
                // second time with the same empty text.
                this.filterBox.Clear();
                this.targetItemEditor.FilterAvailableTargets(filterBox.Text.Trim());
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Copies the selected tuples into a new list before handing them to the editor, so the
        /// editor receives a list that does not depend on the ListBox's selection; nothing happens
        /// when nothing is selected.
        /// </summary>
        void AddToContentPart()
        {
            if (this.listBoxUnused.SelectedItems.Count > 0)
            {
                List<Tuple<string, string>> selections = new List<Tuple<string, string>>();
                foreach (object o in this.listBoxUnused.SelectedItems)
                {
                    selections.Add((Tuple<string, string>)o);
                }
                this.targetItemEditor.AddTargetToContentPart(selections);
            }
        }

        /// <summary>
        /// Used items are element displays, not tuples, so each is turned back into a tuple before
        /// the editor removes it.
        /// </summary>
        void RemoveFromContentPart()
        {
            if (this.listBoxUsed.SelectedItems.Count > 0)
            {
                var selections = new List<Tuple<string, string>>();
                foreach (object o in this.listBoxUsed.SelectedItems)
                {
                    var selectedItem = (TargetedContentPartElementDisplay)o;
                    // The tuple order is display name first, then name, the same shape as the
                    // items in listBoxUnused.
                    selections.Add(new Tuple<string, string>(selectedItem.DisplayName, selectedItem.Name));
                }
                this.targetItemEditor.RemoveTargetFromContentPart(selections);
            }
        }

        /// <summary>
        /// Passes the raw text untrimmed, unlike the FilterMethod setter, which trims it.
        /// </summary>
        private void filterBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = (TextBox)sender;
            string filterString = tb.Text;
            this.targetItemEditor.FilterAvailableTargets(filterString);
        }

        /// <summary>
        /// Filters with an empty string first; clearing the box then raises TextChanged, which
        /// filters with empty text again.
        /// </summary>
        private void showAllTargetsButton_Click(object sender, RoutedEventArgs e)
        {
            this.targetItemEditor.FilterAvailableTargets(string.Empty);
            this.filterBox.Text = string.Empty;
        }

        private void addToContentPartButton_Click(object sender, RoutedEventArgs e)
        {
            AddToContentPart();
            IsFormDirty = true;
            // Drops the old selection and, when the used list has any entries, selects and scrolls
            // to its last one; the count check keeps the index from being -1.
            this.listBoxUsed.SelectedItems.Clear();
            if (this.listBoxUsed.Items.Count > 0)
            {
                this.listBoxUsed.SelectedItem = this.listBoxUsed.Items[this.listBoxUsed.Items.Count - 1];
                this.listBoxUsed.ScrollIntoView(this.listBoxUsed.SelectedItem);
            }
        }

        private void removeFromContentPartButton_Click(object sender, RoutedEventArgs e)
        {
            RemoveFromContentPart();
            IsFormDirty = true;
        }

        private void moveDownButton_Click(object sender, RoutedEventArgs e)
        {
            this.MoveItem(false);
            IsFormDirty = true;
        }

        private void moveUpButton_Click(object sender, RoutedEventArgs e)
        {
            this.MoveItem(true);
            IsFormDirty = true;
        }

        /// <summary>
        /// Reads the index before MoveElement and then shifts it by one to follow the moved item,
        /// for example index 3 moving up becomes 2. The buttons are enabled only when the move
        /// stays inside the list, which keeps the new index valid.
        /// </summary>
        private void MoveItem(bool moveUp)
        {
            var selectedIndex = this.listBoxUsed.SelectedIndex;
            var selection = (TargetedContentPartElementDisplay)this.listBoxUsed.SelectedItem;

            targetItemEditor.MoveElement(selection, moveUp);

            selectedIndex = moveUp ? --selectedIndex : ++selectedIndex;

            this.listBoxUsed.SelectedIndex = selectedIndex;

            this.listBoxUsed.ScrollIntoView(listBoxUsed.Items[selectedIndex]);
        }
        public bool CanMoveUp
        {
            get;
            set;
        }
        public bool CanMoveDown
        {
            get;
            set;
        }

        /// <summary>
        /// Iterates over a copy of the element collection and has the editor apply each element's
        /// properties, so every element is pushed, not only the selected one.
        /// </summary>
        void Sync()
        {
            this.CurrentElementsOnContentPart.ToList().ForEach((te) => this.targetItemEditor.SetProperties(te));
        }

        private void listBoxUsed_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listBox = (ListBox)sender;

            // Moving and the edit panel apply only to a single selection; none or several disable
            // both moves and hide the panel.
            if (listBox.SelectedItems.Count != 1)
            {
                this.CanMoveDown = false;
                this.CanMoveUp = false;
                this.editingStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                var index = listBox.SelectedIndex;
                var maxIndex = listBox.Items.Count - 1;

                // With 3 items and index 2 selected, moving up is allowed and moving down is not;
                // with one item both are false.
                this.CanMoveUp = (index != 0);
                this.CanMoveDown = (index != maxIndex);

                try
                {
                    // The checkbox panel is shown only for actions, so for reports it stays
                    // hidden; errors while filling it are logged and the button states below are
                    // still updated.
                    if (this.targetItemEditor is ActionsEditor)
                    {
                        this.editingStackPanel.Visibility = Visibility.Visible;
                        TargetedContentPartElementDisplay selectedAction = (TargetedContentPartElementDisplay)listBox.SelectedItem;

                        if (selectedAction != null)
                        {
                            SetCurrentEditableAction(selectedAction);
                        }
                    }
                }
                catch (Exception ex)
                {
                    App._logger.Error("There has been a problem executing EventHandler listBoxUsed_SelectionChanged", ex);
                }
            }
            this.moveUpButton.IsEnabled = CanMoveUp;
            this.moveDownButton.IsEnabled = CanMoveDown;
        }

        /// <summary>
        /// An invisible action cannot be default or on the toolbar, so both boxes are cleared and
        /// disabled and the action's own flags are not read.
        /// </summary>
        private void SetCurrentEditableAction(TargetedContentPartElementDisplay selectedAction)
        {
            this.isVisibleCheckBox.IsChecked = selectedAction.IsVisible;
            if (!isVisibleCheckBox.IsChecked.Value)
            {
                this.EnableDisableCheckBoxes(false);
                this.isDefaultActionCheckBox.IsChecked = false;
                this.showActionOnToolbar.IsChecked = false;
                return;
            }

            EnableDisableCheckBoxes(true);
            this.isDefaultActionCheckBox.IsChecked = selectedAction.IsDefault;
            this.showActionOnToolbar.IsChecked = selectedAction.ShowOnToolBar;
        }

        /// <summary>
        /// Writes the same state to all three flags of the selected action.
        /// </summary>
        private void UpdateSelectedAction(bool state)
        {
            var thisAction = this.GetSelectedAction;
            thisAction.IsVisible = state;
            thisAction.ShowOnToolBar = state;
            thisAction.IsDefault = state;
        }

        private TargetedContentPartElementDisplay GetSelectedAction
        {
            get
            {
                TargetedContentPartElementDisplay selectedAction = (TargetedContentPartElementDisplay)this.listBoxUsed.SelectedItem;
                return selectedAction;
            }
        }

        private void EnableDisableCheckBoxes(bool state)
        {
            this.showActionOnToolbar.IsEnabled = state;
            this.isDefaultActionCheckBox.IsEnabled = state;
        }

        /// <summary>
        /// Clears IsDefault on every element display in the used list before setting it on the
        /// selection, so at most one action is the default.
        /// </summary>
        private void isDefaultActionCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ItemCollection allActions = this.listBoxUsed.Items;
            foreach (object item in allActions)
            {
                var action = item as TargetedContentPartElementDisplay;
                if (action != null)
                {
                    action.IsDefault = false;
                }
            }
            var thisAction = this.GetSelectedAction;
            thisAction.IsDefault = true;
            SyncAndMarkFormDirty();
        }

        private void isDefaultActionCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            var thisAction = this.GetSelectedAction;
            thisAction.IsDefault = false;
            SyncAndMarkFormDirty();
        }

        private void isVisibleCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            var selectedAction = (TargetedContentPartElementDisplay)this.listBoxUsed.SelectedItem;
            selectedAction.IsVisible = true;
            // Re-enables the two dependent boxes without restoring their values, which were
            // cleared when the action was hidden.
            EnableDisableCheckBoxes(true);
            SyncAndMarkFormDirty();
        }

        private void isVisibleCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            UpdateSelectedAction(false);
            EnableDisableCheckBoxes(false);
            SyncAndMarkFormDirty();
        }

        private void showActionOnToolbar_Checked(object sender, RoutedEventArgs e)
        {
            var thisAction = this.GetSelectedAction;
            thisAction.ShowOnToolBar = true;
            SyncAndMarkFormDirty();
        }

        private void showActionOnToolbar_UnChecked(object sender, RoutedEventArgs e)
        {
            var thisAction = this.GetSelectedAction;
            thisAction.ShowOnToolBar = false;
            SyncAndMarkFormDirty();
        }

        /// <summary>
        /// Pushes every element back to the editor and marks the form changed.
        /// </summary>
        private void SyncAndMarkFormDirty()
        {
            this.Sync();
            IsFormDirty = true;
        }
    }
}
