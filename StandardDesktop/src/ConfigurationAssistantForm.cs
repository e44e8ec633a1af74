/*
 * Hosts a web workspace in a resizable window and opens the configuration assistant in it,
 * starting at the continue page when a partial setup already exists and at the entry page
 * otherwise. The constructor creates the host through a lazy property, navigates, gives it focus
 * and then deletes the active locks of the current user. Any failure in these steps goes to the
 * exception manager, so the form is still built. RefreshView calls a script in the hosted page,
 * and ConfirmedComplete reports completion from the form's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sage.Desktop.Workspace;
using Sage.Accounting.SystemManager;
using Sage.Common.Contexts;
using Sage.ObjectStore;
using Sage.Accounting;
using Sage.Common.Exceptions;

namespace StandardDesktop
{
    class ConfigurationAssistantForm : Form
    {
        #region Members

        private WebWorkspacesHost _workspaceHost;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public ConfigurationAssistantForm()
        {
            InitializeComponent();

            try
            {
                this.Text = string.Format("Welcome to {0} - {1}", StandardDesktop.Properties.Settings.Default.ApplicationName,  SessionContextValues.CompanyName);

                ConfigurationAssistantPage page = ConfigurationAssistantPage.Entry;
                if (SYSConfigAssistantFactory.Factory.PartialComplete())
                {
                    page = ConfigurationAssistantPage.ContinueCompany;
                }
                this.WorkspaceHost.NavigateToConfigurationAssistant(page);
                this.WorkspaceHost.Focus();
                RemoveActiveLocks();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }


        }
        #endregion

        #region Properties
        /// <summary>
        /// Created on first access, docked to fill the form and added to its controls; later reads
        /// return the same instance.
        /// </summary>
        private WebWorkspacesHost WorkspaceHost
        {
            get
            {
                if (_workspaceHost == null)
                {
                    _workspaceHost = new WebWorkspacesHost();
                    _workspaceHost.Dock = DockStyle.Fill;
                    Controls.Add(_workspaceHost);
                }
                return _workspaceHost;
            }
        }
        #endregion

        #region Methods
        public void RefreshView()
        {
            string methodName = "desktop_getConfigStatus";
            // Reads the field directly, so it depends on the constructor having already created
            // the host through WorkspaceHost.
            _workspaceHost.InvokeScript(methodName, null);
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_workspaceHost != null)
                {
                    _workspaceHost.Dispose();
                    // Setting the field to null makes a second Dispose skip the host.
                    _workspaceHost = null;
                }
            }
            base.Dispose(disposing);
        }

        public bool ConfirmedComplete
        {
            get
            {
                // A null Tag or a different string gives false; a Tag of another type makes the
                // cast throw.
                return (string)this.Tag == "cacomplete";
            }
        }

        private void RemoveActiveLocks()
        {
            PersistentSYSActiveLocks activeLocks = new PersistentSYSActiveLocks();

            //Add a join for the user's login
            activeLocks.Joins.Add(new Join("SYSUserLogin", "SYSUserLoginID", "SYSUserLoginID"));


            //Filter by their id
            activeLocks.Query.Filters.Add(new Filter("UserID", Sage.Common.Contexts.SessionContextValues.ActiveUserNumber));
            if (activeLocks.Count > 0)
            {
                // Locks are copied into a list first so the deletes run only after the enumeration
                // of activeLocks has finished.
                List<PersistentSYSActiveLock> activeLocksList = new List<PersistentSYSActiveLock>();
                foreach (PersistentSYSActiveLock activeLock in activeLocks)
                {
                    activeLocksList.Add(activeLock);
                }

                //Delete each lock
                foreach (PersistentSYSActiveLock currentLock in activeLocksList)
                {
                    currentLock.Delete();
                }
            }
        }

        #region Windows Designer Generated Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationAssistantForm));
            this.SuspendLayout();
            // 
            // ConfigurationAssistantForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 712);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 750);
            this.Name = "ConfigurationAssistantForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome to Contoso Ledger";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
