/*
 * A workspace form with default and argument-taking constructors that reports default capabilities
 * and holds layout code sizing its button, main and content panels.
 */
using Sage.Accounting.Common.Forms;
using Sage.Common.UI;

namespace StandardDesktop
{
    class WorkspaceDrilldownForm : WorkspaceForm
    {
        /// <summary>
        /// Instantiate a new instance of the WorkspaceDrilldownForm class.
        /// </summary>
        public WorkspaceDrilldownForm()
        { 
        }
        
        /// <summary>
        /// Instantiate a new instance of the WorkspaceDrilldownForm class.
        /// </summary>
        /// <param name="arguments">The Form Arguments.</param>
        public WorkspaceDrilldownForm(IFormArguments arguments) : base(arguments)
        {
        }
        
        /// <summary>
        /// Get the form Capabilities.
        /// </summary>
        protected override FormCapabilities GetFormCapabilities()
        {
            // default gives the zero value of FormCapabilities rather than any chosen capability
            // set.
            return default(FormCapabilities);
        }
        
        /// <summary>
        /// Layout is suspended before the panels are resized and resumed afterwards so they settle
        /// in one pass, and BeginInit/EndInit bracket buttonPanel likewise.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 344);
            this.buttonPanel.Size = new System.Drawing.Size(977, 46);
            // 
            // mainPanel
            // 
            this.mainPanel.Size = new System.Drawing.Size(977, 343);
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(5, 35);
            this.panelContent.Size = new System.Drawing.Size(977, 390);
            // 
            // WorkspaceDrilldownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
            this.ClientSize = new System.Drawing.Size(987, 430);
            this.Name = "WorkspaceDrilldownForm";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
