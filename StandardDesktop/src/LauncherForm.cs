/*
 * Shows a searchable list of the forms that the current user's roles give access to. It launches a
 * chosen form, or adds the selected forms to favourites. The constructor fills the list through
 * the lazily cached Targets property, which asks SAADesktopAPI for the user's roles and then for
 * the Person targets of those roles. Later searches re-filter that cached list and do not fetch
 * again. Launching hands a row's title and form name to the main desktop form, and the form then
 * closes as OK unless Keep Open, a choice saved to user settings, is ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.Accounting.Common.Forms.Controls;
using Sage.Common.Controls;
using Sage.Common.UI;
using Sage.MMS;
using Sage.MMS.Desktop.Common.Utilities;
using Sage.MMS.SAA.Client;
using ListItem = Sage.Common.Controls.ListItem;

namespace StandardDesktop
{
    /// <summary>
    /// Launcher form
    /// </summary>
    internal class LauncherForm : BaseForm
    {
        /// <summary>
        /// Initializes a new instance of the LauncherForm class
        /// </summary>
        public LauncherForm()
        {
            InitializeComponent();

            // This runs after InitializeComponent has wired CheckedChanged, so a stored true
            // raises that handler here, which makes the form TopMost and saves the setting again;
            // a stored false matches the default and raises nothing.
            checkBoxKeepOpen.Checked = Properties.Settings.Default.KeepLauncherOpen;

            // This fetches the targets on first use; with an empty search every target is listed.
            PopulateList();
        }

        protected override FormCapabilities GetFormCapabilities()
        {
            return FormCapabilities.HelpButtonSupported;
        }

        protected override bool IsToBeLocked() { return false; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus goes to the search box once the form is visible, so the user can type a search
            // term at once.
            searchTextBox.Focus();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restores the saved window state; OnFormClosed saves it again.
            FormStateData.LoadState(this, false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            FormStateData.SaveState(this, false);
        }

        private List<Target> _targets;
        private List<Target> Targets
        {
            get
            {
                // The list is filled once per form; if GetTargets throws, the field stays null and
                // the next PopulateList call tries again.
                if (_targets == null)
                    _targets = GetTargets();
                return _targets;
            }
        }

        private List<Target> GetTargets()
        {
            List<Role> roles;
            SAADesktopAPI.GetRolesForCurrentUser(out roles);
            string[] roleNames = roles.Select(r => r.Name).ToArray();
            List<Target> targets;
            SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Person, roleNames, out targets);
            return targets;
        }

        private void PopulateList()
        {
            PopulateList(string.Empty);
        }

        private void PopulateList(string search)
        {
            try
            {
                // The term and each target's Name and Action are all lower-cased, so matching
                // ignores case; for example, "Inv" matches a Name of "Sales Invoice". An empty
                // term matches every target, because Contains of an empty string is true.
                search = search.ToLower();
                listForms.Items.Clear();

                // Rows are ordered by Action and then by Name before filtering.
                var filtered = Targets.OrderBy(t => t.Action).ThenBy(t => t.Name);

                foreach (var target in filtered)
                {
                    if (target.Name.ToLower().Contains(search) || target.Action.ToLower().Contains(search))
                    {
                        // Name goes in the first column (Title) and Action in the second (Form
                        // Name); LaunchForm and the favourites handler read them back by those
                        // sub-item positions.
                        var item = new Sage.Common.Controls.ListItem(target.Name);
                        listForms.Items.Add(item);
                        item.SubItems.Add(new ListSubItem { Text = target.Action });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the target fetch, is only reported, and the list keeps
                // whatever rows were added before it.
                MessageBox.Show(ex.Message);
            }
        }

        private void LaunchForm()
        {
            // Multi-select is on, so a selection of none or of two or more rows does nothing.
            if (listForms.SelectedItems.Count != 1)
                return;

            // Both properties are set even when the form name is empty, and callers can still read
            // the title.
            SelectedFormTitle = listForms.SelectedItems[0].SubItems[0].Text;
            SelectedFormName = listForms.SelectedItems[0].SubItems[1].Text;

            if (!string.IsNullOrEmpty(SelectedFormName))
            {
                var act = new LaunchAction(SelectedFormTitle, SelectedFormName, ActionType.Form);
                MainDesktopForm.Instance.LaunchAction(act, false);
            }

            // Setting DialogResult closes the form when it is shown modally; with Keep Open ticked
            // it stays up for further launches.
            if (!checkBoxKeepOpen.Checked)
                DialogResult = DialogResult.OK;
        }

        private void searchTextBox_SearchButtonClicked(object sender, EventArgs e)
        {
            PopulateList(searchTextBox.Text);
        }

        private void buttonLaunch_Click(object sender, EventArgs e)
        {
            LaunchForm();
        }

        private void listForms_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                LaunchForm();
        }

        private void listForms_ItemSelected(object sender, ListItemEventArgs e)
        {
            // Each ItemSelected event launches at once, so with Keep Open unticked a single
            // selection also closes the form.
            LaunchForm();
        }

        private void listForms_ItemActivate(object sender, ListItemEventArgs e)
        {
            // Launch is enabled only when exactly one item is selected at activation.
            buttonLaunch.Enabled = (listForms.SelectedItems.Count == 1);
            // Favourites acts on all selected rows, so, unlike Launch, it is enabled whatever the
            // selection count.
            buttonAddToFavourites.Enabled = true;
        }

        private void buttonAddToFavourites_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Add all selections to favourites?", Properties.Settings.Default.ApplicationName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // With no favourites connection, a confirmed request does nothing and shows no
                // message.
                if (FavouritesCentre.IsConnected)
                {
                    Application.UseWaitCursor = true;
                    foreach (ListItem item in listForms.SelectedItems)
                    {
                        var formName = item.SubItems[1].Text;
                        var formTitle = item.SubItems[0].Text;
                        // Rows whose form is already a favourite are skipped, so
                        // ToggleFavouriteStatus is called only for the others.
                        if (!FavouritesCentre.Provider.IsFavourite(formName))
                            FavouritesCentre.Provider.ToggleFavouriteStatus(formName, formTitle, ActionType.Form);
                    }
                    Application.UseWaitCursor = false;
                }
            }
        }

        private void checkBoxKeepOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Keeping the launcher open also keeps it above other windows; the choice is saved at
            // once, so the next LauncherForm starts with it.
            TopMost = checkBoxKeepOpen.Checked;
            Properties.Settings.Default.KeepLauncherOpen = checkBoxKeepOpen.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Hidden from the designer; only LaunchForm sets it, from the Title column of the single
        /// selected row.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedFormTitle { get; private set; }

        /// <summary>
        /// Hidden from the designer; only LaunchForm sets it, from the Form Name column, the value
        /// passed to LaunchAction.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedFormName { get; private set; }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new Sage.Common.Controls.Button();
            this.searchTextBox = new SearchTextBox();
            this.labelSearchFor = new Sage.Common.Controls.Label();
            this.listForms = new Sage.Common.Controls.List();
            this.listColumnTitle = new Sage.Common.Controls.ListColumn();
            this.listColumnFormName = new Sage.Common.Controls.ListColumn();
            this.buttonLaunch = new Sage.Common.Controls.Button();
            this.buttonAddToFavourites = new Sage.Common.Controls.Button();
            this.checkBoxKeepOpen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listForms)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.buttonLaunch);
            this.buttonPanel.Controls.Add(this.buttonAddToFavourites);
            this.buttonPanel.Controls.Add(this.buttonClose);
            this.buttonPanel.Controls.Add(this.checkBoxKeepOpen);
            this.buttonPanel.Location = new System.Drawing.Point(0, 322);
            this.buttonPanel.Size = new System.Drawing.Size(392, 46);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.listForms);
            this.mainPanel.Controls.Add(this.searchTextBox);
            this.mainPanel.Controls.Add(this.labelSearchFor);
            this.mainPanel.Size = new System.Drawing.Size(392, 312);
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(5, 35);
            this.panelContent.Size = new System.Drawing.Size(392, 368);
            // 
            // buttonClose
            // 
            this.buttonClose.Alignment = Sage.Common.Controls.ButtonAlignmentInContainer.Right;
            this.buttonClose.ControlAlignment = Sage.Common.Controls.ControlAlignmentInContainer.Right;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(317, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(65, 26);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "&Close";
            this.buttonClose.ToolTipText = "Close this form.";
            this.buttonClose.Type = Sage.Common.Controls.ButtonType.Close;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.searchTextBox.Cue = "Search form list...";
            this.searchTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.searchTextBox.Location = new System.Drawing.Point(75, 3);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(311, 20);
            this.searchTextBox.TabIndex = 1;
            this.searchTextBox.SearchButtonClicked += new System.EventHandler<System.EventArgs>(this.searchTextBox_SearchButtonClicked);
            // 
            // labelSearchFor
            // 
            this.labelSearchFor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchFor.IgnoreTextFormatting = false;
            this.labelSearchFor.Location = new System.Drawing.Point(5, 6);
            this.labelSearchFor.Name = "labelSearchFor";
            this.labelSearchFor.Size = new System.Drawing.Size(64, 14);
            this.labelSearchFor.TabIndex = 0;
            this.labelSearchFor.Text = "Search For:";
            this.labelSearchFor.ToolTip = "";
            // 
            // listForms
            // 
            this.listForms.AllowMultiSelect = Sage.Common.Controls.MultiSelect.On;
            this.listForms.AllowSort = true;
            this.listForms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listForms.BackColor = System.Drawing.SystemColors.Window;
            this.listForms.CardWidth = 300;
            this.listForms.CheckedDisplayMember = null;
            this.listForms.ChildMember = null;
            this.listForms.Columns.AddRange(new Sage.Common.Controls.ListColumn[] {
            this.listColumnTitle,
            this.listColumnFormName});
            this.listForms.CustomContextMenu = null;
            this.listForms.EmptyText = "No forms to display";
            this.listForms.FaintHighlightColor = System.Drawing.Color.LightGray;
            this.listForms.GroupMember = null;
            this.listForms.ListPresenter = null;
            this.listForms.Location = new System.Drawing.Point(8, 29);
            this.listForms.Name = "listForms";
            this.listForms.Size = new System.Drawing.Size(378, 277);
            this.listForms.TabIndex = 2;
            this.listForms.TotalText = "Totals";
            this.listForms.ItemActivate += new Sage.Common.Controls.ItemActivateEventHandler(this.listForms_ItemActivate);
            this.listForms.ItemSelected += new Sage.Common.Controls.ItemSelectedEventHandler(this.listForms_ItemSelected);
            this.listForms.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listForms_KeyUp);
            // 
            // listColumnTitle
            // 
            this.listColumnTitle.AutoSize = true;
            this.listColumnTitle.Caption = "Title ";
            this.listColumnTitle.SavedMementoName = "listColumnTitle";
            // 
            // listColumnFormName
            // 
            this.listColumnFormName.AutoSize = true;
            this.listColumnFormName.Caption = "Form Name ";
            this.listColumnFormName.SavedMementoName = "listColumnFormName";
            this.listColumnFormName.Width = 150;
            // 
            // buttonLaunch
            // 
            this.buttonLaunch.Enabled = false;
            this.buttonLaunch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLaunch.Location = new System.Drawing.Point(10, 10);
            this.buttonLaunch.Name = "buttonLaunch";
            this.buttonLaunch.Size = new System.Drawing.Size(65, 26);
            this.buttonLaunch.TabIndex = 0;
            this.buttonLaunch.Text = "&Launch";
            this.buttonLaunch.ToolTipText = "Launch Form";
            this.buttonLaunch.UseVisualStyleBackColor = true;
            this.buttonLaunch.Click += new System.EventHandler(this.buttonLaunch_Click);
            // 
            // buttonAddToFavourites
            // 
            this.buttonAddToFavourites.Enabled = false;
            this.buttonAddToFavourites.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddToFavourites.Location = new System.Drawing.Point(85, 10);
            this.buttonAddToFavourites.Name = "buttonAddToFavourites";
            this.buttonAddToFavourites.Size = new System.Drawing.Size(108, 26);
            this.buttonAddToFavourites.TabIndex = 1;
            this.buttonAddToFavourites.Text = "Add to &Favourites";
            this.buttonAddToFavourites.ToolTipText = "Add selections to favourites";
            this.buttonAddToFavourites.UseVisualStyleBackColor = true;
            this.buttonAddToFavourites.Click += new System.EventHandler(this.buttonAddToFavourites_Click);
            // 
            // checkBoxKeepOpen
            // 
            this.checkBoxKeepOpen.AutoSize = true;
            this.checkBoxKeepOpen.Location = new System.Drawing.Point(199, 15);
            this.checkBoxKeepOpen.Name = "checkBoxKeepOpen";
            this.checkBoxKeepOpen.Size = new System.Drawing.Size(80, 18);
            this.checkBoxKeepOpen.TabIndex = 2;
            this.checkBoxKeepOpen.Text = "&Keep Open";
            this.checkBoxKeepOpen.UseVisualStyleBackColor = true;
            this.checkBoxKeepOpen.CheckedChanged += new System.EventHandler(this.checkBoxKeepOpen_CheckedChanged);
            // 
            // LauncherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(402, 408);
            this.MinimizeBox = false;
            this.Name = "LauncherForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Launcher";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listForms)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components;

        private Sage.Common.Controls.Button buttonClose;

        private SearchTextBox searchTextBox;

        private Sage.Common.Controls.Label labelSearchFor;

        /// <summary>
        /// It has two columns, Title then Form Name, which match the sub-item indexes 0 and 1 used
        /// by the handlers.
        /// </summary>
        private List listForms;

        private ListColumn listColumnTitle;

        private ListColumn listColumnFormName;

        private Sage.Common.Controls.Button buttonLaunch;
        private Sage.Common.Controls.Button buttonAddToFavourites;
        private System.Windows.Forms.CheckBox checkBoxKeepOpen;
    }
}
