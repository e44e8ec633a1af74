using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using Sage.Data;
using Sage.Common.LinqExtensions;
using Sage.MMS.SAA.Client;

namespace SyreFen
{
    /// <summary>
    /// Window for creating a Feature for a workspace, assigning it to a specific Role and Target
    /// On creating the Feature for a workspace, call a Web API which will create a Target for the 
    /// workspace and then assign the Feature to the selected Role
    /// </summary>
    public partial class WorkspaceDesignerAddFeatureForm : Window
    {
        #region Fields

        /// <summary>
        /// .NET Dependency object for a list of <see cref="Role"/>s that are present in the system
        /// </summary>
        public static readonly DependencyProperty RolesProperty = DependencyProperty.Register("Roles", typeof(List<Role>), typeof(WorkspaceDesignerAddFeatureForm), new PropertyMetadata(new List<Role>()));        

        /// <summary>
        /// The caption of the message box used on this window
        /// </summary>
        const string MESSAGEBOX_CAPTION = "Secure New Workspace";
        #endregion

        #region Properties
        /// <summary>
        /// A list of all available Roles that the user can create a Feature for
        /// </summary>
        [CLSCompliant(false)]
        public List<Role> Roles
        {
            // Roles holds a plain List, so the ComboBox only sees a new list when this setter
            // assigns one. Adding items to the existing list raises no change notification.
            get { return (List<Role>)GetValue(RolesProperty); }
            set { SetValue(RolesProperty, value); }
        }

        /// <summary>
        /// The Id of the Workspace
        /// </summary>
        public string WorkspaceID
        { get; set; }

        /// <summary>
        /// The Name of the Workspace
        /// </summary>
        public string WorkspaceName
        { get; set; }

        /// <summary>
        /// Determines if selections are selected
        /// </summary>
        public bool IsValid
        { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WorkspaceDesignerAddFeatureForm() : 
            this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Constructor with a workspace ID and a workspace caption
        /// </summary>
        /// <param name="workspaceID"></param>
        /// <param name="caption"></param>
        public WorkspaceDesignerAddFeatureForm(string workspaceID, string caption)
        {
            // Get feature details from SAA
            Roles = SAAClientAPI.GetRoles();

            // Assign the Workspace ID to create the Role for
            WorkspaceID = workspaceID;
            // Both values are passed unchanged to the Web API on save. The default constructor
            // leaves them as empty strings.
            WorkspaceName = caption;

            InitializeComponent();

            // This must follow InitializeComponent, which is what creates comboRoles.
            SelectFirstRole();
        }

        /// <summary>
        /// Sets the index of the combobox to be an
        /// item within it at index 0.
        /// </summary>
        private void SelectFirstRole()
        {
            // With no roles, nothing is selected, and Save then reports that a role must be
            // chosen.
            if (comboRoles.Items.Count > 0)
            {
                comboRoles.SelectedItem = comboRoles.Items[0];
            }
        }

        /// <summary>
        /// Handles the 'Click' event for the 'Save' button on this window.
        /// Notifies the user of the newly created Feature and closes this window with a
        /// <see cref="DialogResult"/> of True.
        /// </summary>
        /// <param name="sender"><see cref="Button"/></param>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // This stays false unless the API was called and returned no messages.
            bool success = false;
            List<string> messages = new List<string>();

            // Save the role name
            Role selectedRole = comboRoles.SelectedItem as Role;

            // Check that the Role is not null
            if (selectedRole != null)
            {
                // Call SAA to create the Feature for the given workspace
                 messages = SAAClientAPI.CreateFeatureAndTargetForWorkspace(WorkspaceID, WorkspaceName, selectedRole.Id, FeatureSource.ReferenceDataEditor);

                 // Check if any error messages were returned
                 success = (messages == null || messages.Count == 0);
            }
            else
            {
                // No API call is made without a selected role.
                MessageBox.Show("You must select a Role.", MESSAGEBOX_CAPTION, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // A null or empty message list counts as success. Any returned message counts as
            // failure.
            if (success)
            {
                MessageBox.Show("A feature has been successfully created for the workspace and assigned to the '" + selectedRole.Name + "' role.", MESSAGEBOX_CAPTION, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // Callers read IsValid. It becomes true only here, after a successful API call.
                IsValid = true;
                // DialogResult can only be set on a window shown with ShowDialog. Otherwise WPF
                // throws InvalidOperationException.
                DialogResult = true;
                Close();
            }
            else // Report any errors returned by the Web API
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("An error occurred while saving Feature for workspace:");
                // Each returned message goes on its own line under the heading. The window stays
                // open, so the user can retry or cancel.
                foreach (string item in messages)
                {
                    sb.AppendLine(item);
                }

                MessageBox.Show(sb.ToString(), MESSAGEBOX_CAPTION, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Handles the 'Click' event for the 'Cancel' button on this window.
        /// </summary>
        /// <param name="sender"><see cref="Button"/></param>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Warn the user that the workspace will only visible after SAA setup has been completed
            MessageBoxResult result = MessageBox.Show("If you cancel, you will not be able to view the Workspace in Sage 200 until you create a Target for it in the System Administration utility, assign that target to a Feature and then assign the Feature to a role you are a member of." 
                                                        + Environment.NewLine + Environment.NewLine + "Do you want to cancel creating SAA Features and Targets for this workspace?", 
                                                        MESSAGEBOX_CAPTION, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No);

            // No is the default answer, so pressing Enter keeps the window open. Only Yes closes
            // it, with DialogResult false.
            if (result == MessageBoxResult.Yes)
            {
                DialogResult = false;
                Close();
            }
        }

        #endregion
    }
}
