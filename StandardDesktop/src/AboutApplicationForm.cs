/*
 * Shows a fixed-size dialog with a two-branch tree: the path of the running executable, and
 * whether each accounting module and scripting is enabled. The constructor creates the controls
 * and then fills the tree, because the tree must exist before nodes can be added to it. The form
 * closes through the Close button, or with Escape because that button is the form's cancel button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sage.Accounting;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.MMS;
using Sage.MMS.SAA.Client;
using Sage.Common.Controls;

namespace StandardDesktop
{
	public class AboutApplicationForm : BaseForm
	{
		#region Instance variables

		private System.ComponentModel.IContainer components = null;

		private Sage.Common.Controls.Button buttonClose;
		private System.Windows.Forms.TreeView treeView;

		#endregion
		
		#region Constructors

		public AboutApplicationForm()
		{
			InitializeComponent();
			// This must follow InitializeComponent, which creates treeView; reversing the two
			// calls would throw a NullReferenceException when nodes are added.
			GetApplicationDetails();
		}

        #endregion

        #region Private Methods

        /// <summary>
        /// Every status is read once, when the form is built, so licence changes made while it is
        /// open are not shown. Additional Excel Reports is checked through SAAClientAPI rather than
        /// Application, and Scripting reads a property instead of passing a ledger number.
        /// </summary>
        private void GetApplicationDetails()
        {
            // Shared labels for every module line; for example, an enabled sales ledger gives the
            // text "Sales:     Enabled".
            string enabled = "Enabled";
            string disabled = "Disabled";

            //Application Section
            TreeNode ApplicationDetailsNode = new TreeNode("Application", new TreeNode[] { new TreeNode("Sage 200", new TreeNode[] { new TreeNode("Path: \"" + System.Windows.Forms.Application.ExecutablePath + "\"") }) });

            //Licensed Modules Section
            TreeNode LicensedModulesNode = new TreeNode("Accounting System", new TreeNode[] { 
                new TreeNode("Sales:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.SALES) ? enabled : disabled)),
                new TreeNode("Purchase:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.PURCHASE) ? enabled : disabled)),
                new TreeNode("Nominal:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.NOMINAL) ? enabled : disabled)),
                new TreeNode("Cash Book:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.BANK) ? enabled : disabled)),
                new TreeNode("Stock:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.STOCK) ? enabled : disabled)),
                new TreeNode("Sales Orders:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.SALESORDERS) ? enabled : disabled)),
                new TreeNode("Purchase Orders:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.PURCHASEORDERS) ? enabled : disabled)),
                new TreeNode("Bill of Materials:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.BILLOFMATERIALS) ? enabled : disabled)),
                new TreeNode("Project Accounting:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.PROJECTS) ? enabled : disabled)),
                new TreeNode("Manufacturing:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.MANUFACTURING) ? enabled : disabled)),
                new TreeNode("Business Intelligence:     " + (Sage.Accounting.Application.IsModuleEnabled(LedgerNumberEnum.BI) ? enabled : disabled)),
                new TreeNode("Additional Excel Reports:     " + (SAAClientAPI.IsModuleEnabled(SAALedgerNumberEnum.SAA) ? enabled : disabled)),
                new TreeNode("Scripting:     " + (Sage.Accounting.Application.IsScriptingEnabled ? enabled : disabled))
                });


            //Add the nodes to the tree
            treeView.Nodes.Add(ApplicationDetailsNode);
            // Both roots are added collapsed, so the user expands them to see the details.
            treeView.Nodes.Add(LicensedModulesNode);
        }

		#endregion

		#region Overrides

		protected override FormCapabilities GetFormCapabilities()
		{
			return FormCapabilities.None;
		}

		protected override bool IsToBeLocked()
		{
			// Return whether this form would mess things up if more than
			// one instance of this form was open for the same document.
			return false;
		}

		#endregion

		#region User Event Handling Methods

		/// <summary>
		/// When the form is shown modally, the button's Cancel DialogResult already closes it;
		/// calling Close also closes it when it is shown modelessly.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not during finalization.
			// InitializeComponent never assigns components, so the null check is what keeps this
			// path from throwing.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}

			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonClose = new Sage.Common.Controls.Button();
			this.treeView = new System.Windows.Forms.TreeView();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.buttonClose);
			this.buttonPanel.Location = new System.Drawing.Point(0, 145);
			this.buttonPanel.Size = new System.Drawing.Size(387, 46);
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.treeView);
			this.mainPanel.Size = new System.Drawing.Size(387, 134);
			// 
			// panelContent
			// 
			this.panelContent.Location = new System.Drawing.Point(5, 35);
			this.panelContent.Size = new System.Drawing.Size(387, 191);
			// 
			// buttonClose
			// 
			this.buttonClose.Alignment = Sage.Common.Controls.ButtonAlignmentInContainer.RIGHT;
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.ControlAlignment = Sage.Common.Controls.ControlAlignmentInContainer.RIGHT;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonClose.Location = new System.Drawing.Point(312, 10);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(65, 26);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "&Close";
			this.buttonClose.ToolTipText = "Close this form.";
			this.buttonClose.Type = Sage.Common.Controls.ButtonType.CANCEL;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Location = new System.Drawing.Point(10, 0);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(367, 124);
			this.treeView.TabIndex = 1;
			// 
			// AboutApplicationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(397, 231);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutApplicationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Application";
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
