/*
 * Loads three user preferences (theme, desktop list row spacing and the notifications flag) from
 * Settings.Default into the form's controls, and writes them back when OK is clicked. The
 * constructor builds the controls first and then fills them, because loading sets SelectedIndex on
 * combo boxes that InitializeComponent creates. Saving runs the theme, row spacing and
 * notification steps in that order, and each step calls Settings.Default.Save itself. Any
 * exception during load or save goes to ExceptionManager instead of escaping the form. A separate
 * reset button closes other pop-ups and desktop windows, resets stored form state and reloads the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.Common.Controls;
using Sage.Common.Exceptions;
using Sage.Common.MessageBox;
using Sage.Desktop.Lists;
using Sage.MMS;
using StandardDesktop.Properties;

namespace StandardDesktop
{

	/// <summary>  
	/// Class for the Desktop Preferences form.	
	/// </summary>
	public class DesktopPreferencesForm
		: BaseForm
	{
		/// <summary>
		/// These indices must match the item order added to comboBoxTheme (White, Light, Dark), so
		/// Light is 1 and Dark is 2, not the reverse.
		/// </summary>
		private const int THEME_WHITE_INDEX = 0;
		private const int THEME_DARK_INDEX = 2;
		private const int THEME_LIGHT_INDEX = 1;

		/// <summary>
		/// These indices must match the item order of comboBoxRowSpacing: Narrow, Normal, Wide.
		/// </summary>
		private const int SPACING_NARROW_INDEX = 0;
		private const int SPACING_NORMAL_INDEX = 1;
		private const int SPACING_WIDE_INDEX = 2;

		private System.ComponentModel.IContainer components;
		private Sage.Common.Controls.Button buttonOK;
		private Sage.Common.Controls.GroupBox groupBoxTheme;
		private Sage.Common.Controls.Panel panelTheme;
		private Sage.Common.Controls.Button buttonCancel;
		private Sage.Common.Controls.Label labelSelectTheme;
		private Sage.Common.Controls.ComboBox comboBoxTheme;
		private Sage.Common.Controls.Panel panelListRowSpacing;
		private Sage.Common.Controls.GroupBox groupBoxListRowSpacing;
		private Sage.Common.Controls.ComboBox comboBoxRowSpacing;
		private Sage.Common.Controls.Label labelSpacingLevel;
		private Sage.Common.Controls.Panel panelDesktopSettings;
		private Sage.Common.Controls.GroupBox groupBoxDesktopSettings;
		private Sage.Common.Controls.Button buttonResetDesktopSettings;
		private System.Windows.Forms.CheckBox checkBoxDisableNotifications;

	    #region Constructor  	
		/// <summary>  
		/// Constructor for the Desktop Preferences form.	
		/// </summary>
        public DesktopPreferencesForm()
		{
			// Must follow InitializeComponent, since GetSettings writes to the combo boxes and
			// check box created there.
			InitializeComponent();
			GetSettings();
		}
	    #endregion

	    #region BaseForm Implementations

		/// <summary>  
		/// Overridden from Sage.MMS.BaseForm
		/// Form does not have unsaved changes.
		///  
		/// @return Sage.Accounting.Common.Forms.FormCapabilities - 
		/// FormCapabilities with SaveFormAlerts = false
		/// </summary>
		protected override FormCapabilities GetFormCapabilities()
		{
			return FormCapabilities.None;
		}

		/// <summary>
		/// Overridden from Sage.MMS.BaseForm
		/// Form should not be locked when it is loaded.
		///
		/// @return bool - value indicating that the form should not be locked.
		/// </summary>
		protected override bool IsToBeLocked()
		{
		    return false;
		}

	    #endregion

	    #region Event Handlers  

		/// <summary>  
		/// OK button is clicked.	
		///  
		/// @param sender - control that raised the event
		/// @param e - arguments for the event
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The dialog closes with OK only when every save step finished without throwing;
			// otherwise it stays open with the user's choices intact.
			if (SaveSettings())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		#endregion

	    #region Helper Methods  

		/// <summary>  
		/// Read the user's desktop settings and apply them.	
		/// </summary>
		private void GetSettings()
		{
			// The three loads share one try block, so an exception in an early load skips the
			// later ones and leaves their controls at designer defaults.
			try
			{
                GetThemeSettings();
                GetRowSpacingSettings();
                GetDesktopSettings();
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleUnexpectedException(ex);
			}
		}

        private void GetThemeSettings()
        {
            // Any unrecognised or empty file name falls through to White, so the combo box always
            // ends up with a selection.
            switch (Settings.Default.ActiveThemeFile)
            {
                case @"SGSchemeSage200_Dark.xml":
                    comboBoxTheme.SelectedIndex = THEME_DARK_INDEX;
                    break;
                case @"SGSchemeSage200_Light.xml":
                    comboBoxTheme.SelectedIndex = THEME_LIGHT_INDEX;
                    break;
                case @"SGSchemeSage200_White.xml":
                default:
                    comboBoxTheme.SelectedIndex = THEME_WHITE_INDEX;
                    break;
            }
        }

        private void GetRowSpacingSettings()
        {
            // Maps the stored adjustment back to an index: 0 gives Narrow, 8 gives Wide, and 4 or
            // any other value, such as 6, gives Normal.
            switch (Settings.Default.DesktopListRowHeightAdjustment)
            {
                case 0:
                    comboBoxRowSpacing.SelectedIndex = SPACING_NARROW_INDEX;
                    break;
                case 8:
                    comboBoxRowSpacing.SelectedIndex = SPACING_WIDE_INDEX;
                    break;
                case 4:
                default:
                    comboBoxRowSpacing.SelectedIndex = SPACING_NORMAL_INDEX;
                    break;
            }
        }

        private void GetDesktopSettings()
        {
            checkBoxDisableNotifications.Checked = Settings.Default.NotificationsDisabled;
        }

        private bool SaveSettings()
        {
            // Stays false if any step throws. Each step saves on its own, so steps that ran before
            // the failure have already been persisted.
            bool isOK = false;
            try
            {
                SaveThemeSettings();
                SaveRowSpacingSettings();
                SaveDesktopSettings();
                isOK = true;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            return isOK;
        }

        private void SaveThemeSettings()
        {
            // The old value is captured before the switch overwrites it, so the restart notice can
            // be shown only on a real change.
            var currentTheme = Settings.Default.ActiveThemeFile;
            switch (comboBoxTheme.SelectedIndex)
            {
                case THEME_DARK_INDEX :
                    Settings.Default.ActiveThemeFile = @"SGSchemeSage200_Dark.xml";
                    break;
                case THEME_LIGHT_INDEX :
                    Settings.Default.ActiveThemeFile = @"SGSchemeSage200_Light.xml";
                    break;
                case THEME_WHITE_INDEX:
                default :
                    Settings.Default.ActiveThemeFile = @"SGSchemeSage200_White.xml";
                    break;
            }
            Settings.Default.Save();
            // For example, if Light was stored and Light is chosen again, no message appears. If
            // Dark is chosen instead, the message appears.
            if (Settings.Default.ActiveThemeFile != currentTheme)
            {
                MessageBox.Show(this, "Your selected theme will take effect when the application is restarted.", "Theme", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SaveRowSpacingSettings()
        {
            int selectedIndex = comboBoxRowSpacing.SelectedIndex;
            switch (selectedIndex)
            {
                case SPACING_NARROW_INDEX :
                    // Writes 0, 4 or 8 for Narrow, Normal or Wide, the same values
                    // GetRowSpacingSettings reads back.
                    Settings.Default.DesktopListRowHeightAdjustment = 0;
                    break;
                case SPACING_NORMAL_INDEX :
                    Settings.Default.DesktopListRowHeightAdjustment = 4;
                    break;
                case SPACING_WIDE_INDEX:
                default:
                    Settings.Default.DesktopListRowHeightAdjustment = 8;
                    break;
            }
            Settings.Default.Save();
            // After saving, the main desktop form is asked to re-read its settings, and open list
            // forms are then refreshed.
            MainDesktopForm.Instance.ReadSettings();
            foreach (Form openForm in Application.OpenForms)
            {
                // Application.OpenForms holds every open form, and only those that are
                // BaseDesktopListForm instances get refreshed.
                BaseDesktopListForm listForm = openForm as BaseDesktopListForm;
                if (listForm!=null)
                {
                    listForm.Refresh();
                }
            }
        }

        private void SaveDesktopSettings()
        {
            // Saved and followed by ReadSettings, in the same way as row spacing, so the main
            // desktop form picks up the new flag.
            Settings.Default.NotificationsDisabled = checkBoxDisableNotifications.Checked;
            Settings.Default.Save();
            MainDesktopForm.Instance.ReadSettings();
        }

	    private void buttonResetDesktopSettings_Click(object sender, EventArgs e)
		{
			try
			{
				// Button2 (No) is the default, so pressing Enter does not reset anything.
				DialogResult dr = SageMessageBox.Show(this, "Are you sure you wish to reset all the form sizes and associated controls to their defaults?", "Confirm Forms Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (dr == DialogResult.Yes)
				{
					// This form's own type is excluded so the close call does not try to close the
					// dialog running this handler. If closing the other pop-ups fails, the reset
					// stops here.
					var ignoreForms = new List<Type> {this.GetType()};
					   // Can't close ourself!

					if (!MainDesktopForm.Instance.CloseAllPopUpForms(ignoreForms))
						return;

					// The home page is shown only when a navigation centre connection exists.
					if (NavigationCentre.IsConnected)
						NavigationCentre.Provider.ShowHomePage();

					// Desktop windows are closed before stored form state is reset, and the
					// controls are then reloaded from Settings.Default.
					MainDesktopForm.Instance.DesktopWindowManager.CloseAll();
					FormStateData.ResetState();

					GetSettings();
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleUnexpectedException(ex);
			}
		}
	    #endregion

	    #region Private Methods 

		/// <summary>  
		/// Clean up any resources being used.
		/// 
		/// @param disposing - true if disposing the form
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose and only when the designer
			// created it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	    #endregion

	    #region Windows Form Designer generated code  	

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxTheme = new Sage.Common.Controls.GroupBox();
            this.comboBoxTheme = new Sage.Common.Controls.ComboBox();
            this.labelSelectTheme = new Sage.Common.Controls.Label();
            this.buttonOK = new Sage.Common.Controls.Button();
            this.panelTheme = new Sage.Common.Controls.Panel();
            this.buttonCancel = new Sage.Common.Controls.Button();
            this.panelListRowSpacing = new Sage.Common.Controls.Panel();
            this.groupBoxListRowSpacing = new Sage.Common.Controls.GroupBox();
            this.comboBoxRowSpacing = new Sage.Common.Controls.ComboBox();
            this.labelSpacingLevel = new Sage.Common.Controls.Label();
            this.panelDesktopSettings = new Sage.Common.Controls.Panel();
            this.groupBoxDesktopSettings = new Sage.Common.Controls.GroupBox();
            this.checkBoxDisableNotifications = new System.Windows.Forms.CheckBox();
            this.buttonResetDesktopSettings = new Sage.Common.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.groupBoxTheme.SuspendLayout();
            this.panelTheme.SuspendLayout();
            this.panelListRowSpacing.SuspendLayout();
            this.groupBoxListRowSpacing.SuspendLayout();
            this.panelDesktopSettings.SuspendLayout();
            this.groupBoxDesktopSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.buttonCancel);
            this.buttonPanel.Controls.Add(this.buttonOK);
            this.buttonPanel.Location = new System.Drawing.Point(0, 251);
            this.buttonPanel.Size = new System.Drawing.Size(411, 46);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panelTheme);
            this.mainPanel.Controls.Add(this.panelListRowSpacing);
            this.mainPanel.Controls.Add(this.panelDesktopSettings);
            this.mainPanel.Size = new System.Drawing.Size(411, 240);
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(5, 35);
            this.panelContent.Size = new System.Drawing.Size(411, 297);
            // 
            // groupBoxTheme
            // 
            this.groupBoxTheme.Controls.Add(this.comboBoxTheme);
            this.groupBoxTheme.Controls.Add(this.labelSelectTheme);
            this.groupBoxTheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTheme.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxTheme.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTheme.IgnoreTextFormatting = false;
            this.groupBoxTheme.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTheme.Name = "groupBoxTheme";
            this.groupBoxTheme.Size = new System.Drawing.Size(391, 52);
            this.groupBoxTheme.TabIndex = 0;
            this.groupBoxTheme.TabStop = false;
            this.groupBoxTheme.Text = "Select Theme";
            // 
            // comboBoxTheme
            // 
            this.comboBoxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTheme.FormattingEnabled = true;
            this.comboBoxTheme.Items.AddRange(new object[] {
            "White",
            "Light",
            "Dark"});
            this.comboBoxTheme.Location = new System.Drawing.Point(62, 28);
            this.comboBoxTheme.Name = "comboBoxTheme";
            this.comboBoxTheme.QuickSearch = true;
            this.comboBoxTheme.Size = new System.Drawing.Size(132, 22);
            this.comboBoxTheme.TabIndex = 1;
            this.comboBoxTheme.ToolTip = "";
            // 
            // labelSelectTheme
            // 
            this.labelSelectTheme.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectTheme.IgnoreTextFormatting = false;
            this.labelSelectTheme.Location = new System.Drawing.Point(7, 31);
            this.labelSelectTheme.Name = "labelSelectTheme";
            this.labelSelectTheme.Size = new System.Drawing.Size(42, 14);
            this.labelSelectTheme.TabIndex = 0;
            this.labelSelectTheme.Text = "Theme:";
            this.labelSelectTheme.ToolTip = "";
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(10, 10);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(65, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.Type = Sage.Common.Controls.ButtonType.Ok;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelTheme
            // 
            this.panelTheme.Controls.Add(this.groupBoxTheme);
            this.panelTheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTheme.Location = new System.Drawing.Point(10, 0);
            this.panelTheme.Name = "panelTheme";
            this.panelTheme.Size = new System.Drawing.Size(391, 52);
            this.panelTheme.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Alignment = Sage.Common.Controls.ButtonAlignmentInContainer.Right;
            this.buttonCancel.ControlAlignment = Sage.Common.Controls.ControlAlignmentInContainer.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(336, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(65, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Type = Sage.Common.Controls.ButtonType.Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelListRowSpacing
            // 
            this.panelListRowSpacing.Controls.Add(this.groupBoxListRowSpacing);
            this.panelListRowSpacing.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelListRowSpacing.Location = new System.Drawing.Point(10, 52);
            this.panelListRowSpacing.Name = "panelListRowSpacing";
            this.panelListRowSpacing.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.panelListRowSpacing.Size = new System.Drawing.Size(391, 80);
            this.panelListRowSpacing.TabIndex = 2;
            // 
            // groupBoxListRowSpacing
            // 
            this.groupBoxListRowSpacing.Controls.Add(this.comboBoxRowSpacing);
            this.groupBoxListRowSpacing.Controls.Add(this.labelSpacingLevel);
            this.groupBoxListRowSpacing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxListRowSpacing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxListRowSpacing.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxListRowSpacing.IgnoreTextFormatting = false;
            this.groupBoxListRowSpacing.Location = new System.Drawing.Point(0, 15);
            this.groupBoxListRowSpacing.Name = "groupBoxListRowSpacing";
            this.groupBoxListRowSpacing.Size = new System.Drawing.Size(391, 65);
            this.groupBoxListRowSpacing.TabIndex = 0;
            this.groupBoxListRowSpacing.TabStop = false;
            this.groupBoxListRowSpacing.Text = "Desktop List Row Spacing";
            // 
            // comboBoxRowSpacing
            // 
            this.comboBoxRowSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRowSpacing.FormattingEnabled = true;
            this.comboBoxRowSpacing.Items.AddRange(new object[] {
            "Narrow",
            "Normal",
            "Wide"});
            this.comboBoxRowSpacing.Location = new System.Drawing.Point(62, 28);
            this.comboBoxRowSpacing.Name = "comboBoxRowSpacing";
            this.comboBoxRowSpacing.QuickSearch = true;
            this.comboBoxRowSpacing.Size = new System.Drawing.Size(132, 22);
            this.comboBoxRowSpacing.TabIndex = 1;
            this.comboBoxRowSpacing.ToolTip = "";
            // 
            // labelSpacingLevel
            // 
            this.labelSpacingLevel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpacingLevel.IgnoreTextFormatting = false;
            this.labelSpacingLevel.Location = new System.Drawing.Point(7, 31);
            this.labelSpacingLevel.Name = "labelSpacingLevel";
            this.labelSpacingLevel.Size = new System.Drawing.Size(49, 14);
            this.labelSpacingLevel.TabIndex = 0;
            this.labelSpacingLevel.Text = "Spacing:";
            this.labelSpacingLevel.ToolTip = "";
            // 
            // panelDesktopSettings
            // 
            this.panelDesktopSettings.Controls.Add(this.groupBoxDesktopSettings);
            this.panelDesktopSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDesktopSettings.Location = new System.Drawing.Point(10, 132);
            this.panelDesktopSettings.Name = "panelDesktopSettings";
            this.panelDesktopSettings.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.panelDesktopSettings.Size = new System.Drawing.Size(391, 98);
            this.panelDesktopSettings.TabIndex = 3;
            // 
            // groupBoxDesktopSettings
            // 
            this.groupBoxDesktopSettings.Controls.Add(this.checkBoxDisableNotifications);
            this.groupBoxDesktopSettings.Controls.Add(this.buttonResetDesktopSettings);
            this.groupBoxDesktopSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDesktopSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxDesktopSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDesktopSettings.IgnoreTextFormatting = false;
            this.groupBoxDesktopSettings.Location = new System.Drawing.Point(0, 15);
            this.groupBoxDesktopSettings.Name = "groupBoxDesktopSettings";
            this.groupBoxDesktopSettings.Size = new System.Drawing.Size(391, 83);
            this.groupBoxDesktopSettings.TabIndex = 0;
            this.groupBoxDesktopSettings.TabStop = false;
            this.groupBoxDesktopSettings.Text = "Desktop Settings";
            // 
            // checkBoxDisableNotifications
            // 
            this.checkBoxDisableNotifications.AutoSize = true;
            this.checkBoxDisableNotifications.Location = new System.Drawing.Point(10, 57);
            this.checkBoxDisableNotifications.Name = "checkBoxDisableNotifications";
            this.checkBoxDisableNotifications.Size = new System.Drawing.Size(123, 18);
            this.checkBoxDisableNotifications.TabIndex = 1;
            this.checkBoxDisableNotifications.Text = "Disable Notifications";
            this.checkBoxDisableNotifications.UseVisualStyleBackColor = true;
            // 
            // buttonResetDesktopSettings
            // 
            this.buttonResetDesktopSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetDesktopSettings.Location = new System.Drawing.Point(10, 25);
            this.buttonResetDesktopSettings.Name = "buttonResetDesktopSettings";
            this.buttonResetDesktopSettings.Size = new System.Drawing.Size(184, 26);
            this.buttonResetDesktopSettings.TabIndex = 0;
            this.buttonResetDesktopSettings.Text = "&Reset Desktop Settings";
            this.buttonResetDesktopSettings.UseVisualStyleBackColor = true;
            this.buttonResetDesktopSettings.Click += new System.EventHandler(this.buttonResetDesktopSettings_Click);
            // 
            // DesktopPreferencesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(421, 337);
            this.Name = "DesktopPreferencesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.groupBoxTheme.ResumeLayout(false);
            this.groupBoxTheme.PerformLayout();
            this.panelTheme.ResumeLayout(false);
            this.panelListRowSpacing.ResumeLayout(false);
            this.groupBoxListRowSpacing.ResumeLayout(false);
            this.groupBoxListRowSpacing.PerformLayout();
            this.panelDesktopSettings.ResumeLayout(false);
            this.groupBoxDesktopSettings.ResumeLayout(false);
            this.groupBoxDesktopSettings.PerformLayout();
            this.ResumeLayout(false);

		}

	    #endregion
	}
}
