/*
 * Hosts the editor for one content part of type List, Details or Chart, letting the user create,
 * open, edit and save it. Assigning ContentPartDescriptor fills the caption box, sets the title
 * and swaps in a designer control chosen by the part's type, which then owns the layout's dirty
 * flag, validation and saving. The New, Open, query-editor and window-closing paths first call
 * SaveOnDirty, which asks whether to save pending changes and reports whether the user backed out.
 * Save runs Validate, writes through the designer control and reloads the repository.
 * _contentPartsChanged becomes the window's DialogResult on close, so the caller learns whether
 * anything was saved or queries were edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Sage.Common;
using Sage.Common.Contracts;
using Sage.Common.Exceptions;
using Sage.Common.Logging;
using Sage.Common.MessageBox;
using Sage.Workspace.Core;
using SyreFen.Interfaces;

namespace SyreFen
{
    public partial class ContentPartDesigner : Window, IDisposable
    {
        #region Constants
        private const string QUERY_EDITOR = "QueryEditor.exe";
        /// <summary>
        /// Passed to HelpLauncher.ShowHelp by btnHelp_Click; the Help command instead looks up help
        /// by this window's type.
        /// </summary>
        private const string DESIGNER_HELP_IDENTIFIER = "help.htm#WD/The Workspace Designer.htm";
        #endregion

        #region Private Fields
        /// <summary>
        /// Backing field for ContentPartDescriptor; it stays null until New, Open or the View
        /// constructor assigns a part, and IsDirty treats null as clean.
        /// </summary>
        private IContentPartDescription _cpInfo;

        /// <summary>
        /// Replaced each time PlugInDesignSurface runs; IsDirty, Validate and Save defer to its
        /// dirty flag, validation and save for the layout itself.
        /// </summary>
        private IDesigner _designerControl = null;

        /// <summary>
        /// Set after a successful save or after the query editor is launched; OnClosing copies it
        /// into DialogResult.
        /// </summary>
        private bool _contentPartsChanged = false;

        /// <summary>
        /// Built in the constructor from the client root path and the ".json" extension; it
        /// supplies the Repository to the designer controls and the list shown by
        /// OpenContentPartForm.
        /// </summary>
        private WorkspaceManager _workspaceManager;
        #endregion

        #region Properties
        
        /// <summary>
        /// Static so the XAML can bind to it; it turns the WorkspaceManager.DisplayQueryEditor flag
        /// into Visible or Collapsed for the query editor button.
        /// </summary>
        public static Visibility DisplayQueryEditor
        {
            get
            {
                if(WorkspaceManager.DisplayQueryEditor)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        #endregion

        #region Constructors
        public ContentPartDesigner()
        {
            InitializeComponent();
            // InitializeComponent must run first because the named controls used by every other
            // member only exist after it; the View constructor chains here for the same reason.
            _workspaceManager = new WorkspaceManager(Sage.MMS.SAA.Client.Paths.RootPath, ".json");
        }

        /// <summary>
        /// Handles the 'CanExecute' event for the 'New' button on this window.
        /// </summary>
        /// <param name="sender"><see cref="Object" /></param>
        /// <param name="e"><see cref="CanExecuteRoutedEventArgs" /></param>
        private void NewCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // New is always allowed; unsaved work is dealt with inside NewCommand_Executed through
            // SaveOnDirty.
            e.CanExecute = true;
        }

        /// <summary>
        /// Handles the Executed event for the 'New' button on this window.
        /// </summary>
        /// <param name="sender"><see cref="Object" /></param>
        /// <param name="e"><see cref="ExecutedRoutedEventArgs" /></param>
        private void NewCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A true result means the user chose Cancel or the save failed, so the current part is
            // left untouched.
            bool cancel = SaveOnDirty(true, false);
            if (cancel == false)
            {
                NewContentPartForm form = new NewContentPartForm();
                bool? bResult = form.ShowDialog();
                if ((bResult.HasValue) && (bResult.Value))
                {
                    // Set up an empty Content Part with specified Content Part type i.e. List, Details, Chart
                    ContentPartDescriptor = new ContentPartDescription()
                    {
                        ID = string.Empty,
                        Caption = string.Empty,
                        ContentPartType = form.TypeSelected
                    };

                    // A brand-new part has no ID to copy from, so Save As is switched off; saving
                    // it still prompts for a name through Validate.
                    saveAsButton.IsEnabled = false;
                }
            }
        }

        public ContentPartDesigner(Schema.V7_0.View InstanceInfo)
            : this()
        {
            // No descriptor has been set yet, so IsDirty is false and cancel is always false here;
            // a null InstanceInfo just leaves the designer empty.
            bool cancel = SaveOnDirty(true, false);
            if ((cancel == false) && (InstanceInfo != null))
            {
                // Get the content part to edit from the caller
                ContentPartDescriptor = new ContentPartDescription()
                {
                    ID = InstanceInfo.Id,
                    Caption = InstanceInfo.Caption,
                    ContentPartType = InstanceInfo.Type
                };

                // Disable the New and Open buttons
                newButton.IsEnabled = false;
                // Locks the window to the part passed in by the caller, so the user cannot switch
                // to another part.
                openButton.IsEnabled = false;

                contentCaptionTextBox.IsEnabled = true;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Any failure while building the designer shows a message and then throws, so the
        /// exception reaches whoever assigned ContentPartDescriptor.
        /// </summary>
        private void PlugInDesignSurface(IContentPartDescription InstanceInfo)
        {
            try
            {
                designSurface.Children.Clear();
                // Matching is exact and case-sensitive; a type that matches none of the three
                // strings leaves _designerControl as it was.
                if (InstanceInfo.ContentPartType == "List")
                    _designerControl = new ListViewDesigner(InstanceInfo, WorkspaceManager.Repository);
                if (InstanceInfo.ContentPartType == "Details")
                    _designerControl = new DetailViewDesigner(InstanceInfo, WorkspaceManager.Repository);
                if (InstanceInfo.ContentPartType == "Chart")
                    _designerControl = new ChartViewDesigner(InstanceInfo, WorkspaceManager.Repository);

                // The surface is added only when the designer produced one, so the area can stay
                // blank after Clear.
                if (_designerControl.DesignSurface != null)
                    designSurface.Children.Add(_designerControl.DesignSurface);
            }
            catch (Exception)
            {
                MessageBox.Show("There has been a problem loading the content part into the designer. It may be that the model has not been generated or that there is corruption in content part or query.", "Content Part Designer", MessageBoxButton.OK, MessageBoxImage.Error);
                throw new Exception();
            }
        }

        #region Internal Properties
        internal WorkspaceManager WorkspaceManager
        {
            get { return _workspaceManager; }
        }

        /// <summary>
        /// The setter refreshes the caption box, then the title, then the design surface; a null
        /// value only clears the field and leaves the controls as they are.
        /// </summary>
        public IContentPartDescription ContentPartDescriptor
        {
            get
            {
                return _cpInfo;
            }

            set
            {
                _cpInfo = value;
                if (_cpInfo != null)
                {
                    contentCaptionTextBox.Text = _cpInfo.Caption;
                    SetTitle();
                    PlugInDesignSurface(_cpInfo);
                }
            }
        }
        #endregion

        private void SetTitle()
        {
            if (contentPartDesignerUserControl == null)
                return;

            // For ID "Sales" and type "List" the title is "Content Part Designer - Sales(List)"; a
            // blank ID gives "Content Part Designer - New content part(List)".
            StringBuilder builder = new StringBuilder("Content Part Designer - ");
            if (_cpInfo.ID != null && _cpInfo.ID.Trim().Length != 0)
                builder.Append(_cpInfo.ID);
            else
            {
                builder.Append("New content part");
            }
            builder.Append("(");
            builder.Append(_cpInfo.ContentPartType);
            builder.Append(")");
            contentPartDesignerUserControl.Title = builder.ToString();
        }
        #endregion

        #region Command Event Handlers
        private void OpenCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OpenCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            bool cancel = SaveOnDirty(true, false);
            if (cancel == false)
            {
                // The form is disposed when the block ends, whether or not a part was chosen.
                using (OpenContentPartForm form = new OpenContentPartForm(_workspaceManager))
                {
                    bool? bResult = form.ShowDialog();
                    if ((bResult.HasValue) && (bResult.Value))
                    {
                        if (form.ContentPart != null)
                        {
                            ContentPartDescriptor = new ContentPartDescription()
                            {
                                ID = form.ContentPart.Id,
                                Caption = form.ContentPart.Caption,
                                ContentPartType = form.ContentPart.Type
                            };

                            // An opened part already has an ID, so Save As can copy it under a new
                            // one.
                            saveAsButton.IsEnabled = true;
                            contentCaptionTextBox.IsEnabled = true;
                        }
                    }
                }
            }
        }

        private void SaveCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save and Save As are enabled only while IsDirty reports changes; WPF re-queries this
            // as the UI changes.
            e.CanExecute = IsDirty();
        }

        private void SaveCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Validate also runs inside Save; for a new part the name prompt fills in the ID here,
            // so the second check passes without prompting again.
            if (Validate())
            {
                // We ignore the cancel as there's nothing else to be saved
                SaveOnDirty(false, false);
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Sage.MMS.Desktop.Help.HelpLauncher.ShowHelp(DESIGNER_HELP_IDENTIFIER);
                e.Handled = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show("A problem occurred when launching the help.", System.Windows.Forms.Application.ProductName, MessageBoxButton.OK, MessageBoxImage.Warning);
                App._logger.Error("Could not launch help", exception);
            }
        }

        private void SaveAsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = IsDirty();
        }

        private void SaveAsCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (Validate())
            {
                // Ignore the cancel because we're not asking
                SaveOnDirty(false, true);
            }
        }

        private void newQueryDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool cancel = SaveOnDirty(true, false);
                if (cancel == false)
                {
                    // After the external editor returns, the query definitions are refreshed;
                    // compile errors are shown but do not stop the rest of this handler.
                    QueryEditorLauncher.Launch();

                    // ex repacking changes could break the Workspace and querydefinition
                    // Application crashes or goes unresponsive after re-package, so needs similar reload here,
                    try
                    {
                        Sage.Data.QueryDefinitionFactory.Refresh();
                    }
                    catch (Sage.Data.Queries.QueryCompilationException queryCompilationEx)
                    {
                        string message = queryCompilationEx.CompilationErrorMessages;
                        SageMessageBox.Show(message, "Sage 200", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                    // Queries may have changed even if nothing else was saved, so the caller is
                    // told through DialogResult.
                    _contentPartsChanged = true;

                    // We refresh the content part just in case the query was renamed
                    if (ContentPartDescriptor != null)
                    {
                        // Rebuilding the surface picks up a query that was renamed in the editor.
                        PlugInDesignSurface(ContentPartDescriptor);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catch any unexpected exceptions here and don't let them bubble out and cause
                // the Designer to crash.
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }
        #endregion

        #region Core Methods
        /// <summary>
        /// A part whose ID is exactly the empty string is always dirty. The caption compares
        /// trimmed text, so a stored "Sales" and a typed "Sales " count as unchanged. The
        /// designer's flag is read only when neither earlier check already found a change.
        /// </summary>
        private bool IsDirty()
        {
            bool isDirty = false;

            if (ContentPartDescriptor != null)
            {
                isDirty = ContentPartDescriptor.ID == string.Empty;

                isDirty = isDirty || (contentCaptionTextBox.Text.Trim() != ContentPartDescriptor.Caption);

                if (isDirty == false && _designerControl != null)
                {
                    isDirty = _designerControl.IsDirty;
                }
            }

            return isDirty;
        }

        private bool SaveOnDirty(bool displaySavingMessage, bool SaveAs)
        {
            bool cancel = false;

            // The default of Yes means that when no prompt is shown, dirty changes are saved
            // straight away.
            MessageBoxResult result = MessageBoxResult.Yes;
            if (IsDirty())
            {
                if (displaySavingMessage)
                {
                    StringBuilder builder = new StringBuilder();
                    if (ContentPartDescriptor.ID != null && ContentPartDescriptor.ID.Trim().Length > 0)
                    {
                        builder.Append("Do you want to save the changes made to '");
                        builder.Append(ContentPartDescriptor.ID);
                        builder.Append("'");
                    }
                    else
                    {
                        builder.Append("You have not saved this Content Part. Do you want to save the changes?");
                    }

                    result = MessageBox.Show(builder.ToString(), "Save the changes?",
                                                   MessageBoxButton.YesNoCancel, MessageBoxImage.Question,
                                                   MessageBoxResult.Yes);

                    // Choosing No leaves cancel false and result No, so the changes are dropped
                    // and the caller carries on.
                    cancel = (result == MessageBoxResult.Cancel);
                }

                if (result == MessageBoxResult.Yes)
                {
                    // Cancel also becomes true when saving fails, so callers such as OnClosing
                    // keep the window open.
                    cancel = (SaveAs) ? !this.SaveAs() : !Save();
                }
            }

            return cancel;
        }

        private bool Validate()
        {

            // Fails when the user dismisses the name prompt or leaves the caption blank; otherwise
            // the designer control makes the final decision.
            bool isDataValid = true;
            /// If creating a new Content Part, show the 
            /// enter name dialog to get the user to enter an ID and Caption.
            if (ContentPartDescriptor.ID == null ||
                ((ContentPartDescriptor.ID != null) && (ContentPartDescriptor.ID.Trim().Length == 0)))
            {
                EnterNameForm form = new EnterNameForm(ContentPartDescriptor.ID, contentCaptionTextBox.Text, "",
                        "A content part must have a name and caption. Please enter these below.",
                        false);

                bool? formResult = form.ShowDialog();
                if ((formResult.HasValue) && (formResult.Value))
                {
                    // The entered ID and caption are written back before saving, and the title is
                    // refreshed to show the new ID.
                    ContentPartDescriptor.ID = form.Id;
                    contentCaptionTextBox.Text = form.Caption;
                    SetTitle();
                }
                else
                {
                    //Don't allow user to cancel as we need to give the content part
                    // an ID
                    isDataValid = false;
                }
            }
            else if (contentCaptionTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("The caption can not be blank. Please enter a caption.", "Invalid caption.", MessageBoxButton.OK, MessageBoxImage.Warning);
                isDataValid = false;
            }

            if (isDataValid && _designerControl != null)
            {
                isDataValid = _designerControl.Validate();
            }

            return isDataValid;

        }

        private bool SaveAs()
        {
            string tempID = ContentPartDescriptor.ID;
            // Clearing the ID makes Validate, inside Save, prompt for a new name; if saving fails
            // the old ID is put back, so the descriptor still refers to the original part.
            ContentPartDescriptor.ID = null;
            bool saved = Save();
            if (!saved)
            {
                ContentPartDescriptor.ID = tempID;
            }

            return saved;
        }

        private bool Save()
        {
            bool saved = false;

            try
            {
                if (Validate())
                {
                    // Stored trimmed, which matches the trimmed comparison in IsDirty, so a
                    // freshly saved part reads as clean.
                    ContentPartDescriptor.Caption = contentCaptionTextBox.Text.Trim();
                    contentCaptionTextBox.IsEnabled = true;
                    if (_designerControl != null)
                    {
                        _designerControl.Save(ContentPartDescriptor);
                        // Resetting the designer's flag is what disables Save until the next edit.
                        _designerControl.IsDirty = false;
                    }

                    _contentPartsChanged = true;

                    /// Reload the repository since we just changed something
                    SyreFen.HelperClasses.WorkspaceHelper.Repository.Reload();
                    // Reached only after the repository reload succeeds; any exception on the way
                    // is passed to ExceptionManager and saved stays false.
                    MessageBox.Show("Content Part '" + ContentPartDescriptor.Caption +
                                    "' has been saved successfully.", "Saved", MessageBoxButton.OK, MessageBoxImage.Information);
                    saved = true;
                }
            }
            catch (Exception exc)
            {
                // Catch any unexpected exceptions here and don't let them bubble out and cause
                // the Designer to crash.
                ExceptionManager.HandleUnexpectedException(exc);
            }

            return saved;
        }
        #endregion

        #region Private Events
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing goes through the same save prompt; Cancel or a failed save keeps the window
            // open.
            bool cancel = SaveOnDirty(true, false);
            if (cancel)
            {
                e.Cancel = true;
            }
            else
            {
                base.OnClosing(e);
                // The caller sees true if any part was saved or the query editor was used while
                // the window was open.
                this.DialogResult = _contentPartsChanged;
            }
        }

        private void exitButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Handle the 'Help' command for the current form.
        /// </summary>
        /// <param name="sender"><see cref="Object" /></param>
        /// <param name="e"><see cref="CanExecuteRoutedEventArgs" /></param>
        private void Help_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            // Marking the event handled stops the Help command from being routed on to parent
            // elements.
            e.CanExecute = true;
        }

        /// <summary>
        /// Handle the 'Help' command executed for the current form.
        /// </summary>
        /// <param name="sender"><see cref="Object" /></param>
        /// <param name="e"><see cref="ExecutedRoutedEventArgs" /></param>
        private void Help_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Sage.MMS.Desktop.Help.HelpLauncher.ShowHelp(this.GetType());

            e.Handled = true;
        }

        public void Dispose()
        {
        }
    }
}
