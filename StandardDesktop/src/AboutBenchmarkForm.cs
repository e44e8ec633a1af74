/*
 * Shows a dialog that runs a series of benchmarks through transient data coordinators and lists
 * their feedback lines in a list box. The Run Benchmark handler first does one run with a size of
 * 1 for the initial feedback. It then uses a fresh coordinator for each entry of a fixed size
 * list, and stops early when the time spent outside the server exceeds 10 seconds. The list box is
 * repainted and scrolled after each step because the whole run happens inside the click handler,
 * and Copy to Clipboard joins the listed lines into one text block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Sage.Accounting.SystemManager;
using Sage.Common.Exceptions;
using Sage.Common.Controls;
using Sage.Accounting.Common.Forms;
using Sage.Common.Utilities;
using Sage.MMS;
using WinFormsClipboard = System.Windows.Forms.Clipboard;
using Microsoft.VisualBasic.Devices;
using System.Management;
using System.Text;

namespace StandardDesktop
{
    public class AboutBenchmarkForm : BaseForm
    {
        #region Constructors
        public AboutBenchmarkForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Capabilities
        // Disable saving capabilities for your form by overriding and returning no capabilities
        protected override FormCapabilities GetFormCapabilities()
        {
            return FormCapabilities.None;
        }
        // Disable locking capabilities for this form
        protected override bool IsToBeLocked()
        {
            return false;
        }
        #endregion
        #region OnClick
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
		
	    #region Benchmark
        /// <summary>
        /// Runs entirely on the UI thread, so the form handles no other input until the loop ends
        /// or an exception is caught.
        /// </summary>
        private void buttonRunBenchmark_Click(object sender, EventArgs e)
        {
            string listPreString = "  ";
            try
            {
                benchmarkList.Items.Clear();
                // Sizes passed in this order to CreateData, one benchmark run per entry.
                List<Int64> numList = new List<Int64>();
                numList.Add(0);
                numList.Add(8);
                numList.Add(29);
                numList.Add(205);
                numList.Add(427);
                numList.Add(2189);
                numList.Add(4490);
                numList.Add(22500);
                // A first run with a size of 1 supplies the initial feedback lines shown before
                // the sized runs.
                TransientDataCoordinator dataCoordinator = TransientDataCoordinatorFactory.Factory.CreateNew();
                dataCoordinator.CreateData(1);
                dataCoordinator.Benchmark();
                string[] initialFeedback = dataCoordinator.CreateInitialFeedback();
                foreach (string li in initialFeedback)
                {
                    benchmarkList.Items.Add(li);
                }
                BenchmarkListUpdateAndFocus();
                foreach (Int64 num in numList)
                {
                    // A new coordinator for each size keeps each run's data and timestamps
                    // separate from the previous run.
                    dataCoordinator = TransientDataCoordinatorFactory.Factory.CreateNew();
                    benchmarkList.Items.Add(listPreString + "Creating package...");
                    BenchmarkListUpdateAndFocus();
                    dataCoordinator.CreateData(num);
                    benchmarkList.Items.Add(dataCoordinator.CreatePackageFeedback());
                    benchmarkList.Items.Add(listPreString + "Executing benchmark...");
                    BenchmarkListUpdateAndFocus();
                    dataCoordinator.Benchmark();
                    string[] benchmarkFeedback = dataCoordinator.CreateBenchmarkFeedback();
                    foreach (string li in benchmarkFeedback)
                    {
                        benchmarkList.Items.Add(li);
                    }
                    BenchmarkListUpdateAndFocus();

                    // tsA is the client round trip and tsB is the span between the server
                    // receiving and sending, so their difference is the time spent outside the
                    // server. Example: a 12500 ms round trip with 2000 ms on the server gives
                    // 10500, which is over 10000 and stops the loop before the larger sizes run.
                    TimeSpan tsA = dataCoordinator.ClientReceivedDateTime.Subtract(dataCoordinator.ClientSentDateTime);
                    TimeSpan tsB = dataCoordinator.ServerSentDateTime.Subtract(dataCoordinator.ServerReceivedDateTime);
                    double tsDifference = tsA.TotalMilliseconds - tsB.TotalMilliseconds;
                    if (tsDifference > 10000)
                    {
                        this.benchmarkList.Items.Add("Benchmark reached maximum wait time of 10 seconds.");
                        break;
                    }
                }

                this.benchmarkList.Items.Add("Benchmark finished.");
                this.BenchmarkListUpdateAndFocus();

            }
            catch (Exception ex)
            {
                // On failure the list is not refreshed or scrolled, and the message follows
                // whatever lines were added before the error.
                this.benchmarkList.Items.Add("Benchmark finished. (" + ex.Message + ")");
            }
        }
        /// <summary>
        /// Update forces an immediate repaint while the click handler blocks the message loop, and
        /// selecting the last index scrolls the newest line into view.
        /// </summary>
        private void BenchmarkListUpdateAndFocus()
        {
            this.benchmarkList.Update();
            this.benchmarkList.SelectedIndex = this.benchmarkList.Items.Count - 1;
        }
        #endregion

        #region Copy to Clipboard
        private void buttonCopyToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder listPlainText = new StringBuilder();
                
                // Each item is cast to string, which holds because the benchmark handler only adds
                // strings.
                foreach (string li in this.benchmarkList.Items)
                {
                    listPlainText.AppendLine(li);
                }

                // An empty list leaves the clipboard unchanged.
                if (listPlainText.Length > 0)
                {
                    WinFormsClipboard.SetText(listPlainText.ToString());
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }
		#endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns components, so Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Sage.Common.Controls.Button buttonClose;
        private System.Windows.Forms.ListBox benchmarkList;
        private Sage.Common.Controls.Button buttonCopyToClipboard;
        private Sage.Common.Controls.Button buttonRunBenchmark;

        /// <summary>
        /// buttonPanel, mainPanel and panelContent come from the base form. AcceptButton and
        /// CancelButton make Enter run the benchmark and Escape close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new Sage.Common.Controls.Button();
            this.benchmarkList = new System.Windows.Forms.ListBox();
            this.buttonRunBenchmark = new Sage.Common.Controls.Button();
            this.buttonCopyToClipboard = new Sage.Common.Controls.Button();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.buttonRunBenchmark);
            this.buttonPanel.Controls.Add(this.buttonCopyToClipboard);
            this.buttonPanel.Controls.Add(this.buttonClose);
            this.buttonPanel.Location = new System.Drawing.Point(0, 145);
            this.buttonPanel.Size = new System.Drawing.Size(387, 46);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.benchmarkList);
            this.mainPanel.Size = new System.Drawing.Size(387, 134);
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(5, 35);
            this.panelContent.Size = new System.Drawing.Size(387, 191);
            // 
            // buttonClose
            // 
            this.buttonClose.Alignment = Sage.Common.Controls.ButtonAlignmentInContainer.Right;
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.ControlAlignment = Sage.Common.Controls.ControlAlignmentInContainer.Right;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(312, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(65, 26);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "&Close";
            this.buttonClose.ToolTipText = "Close this form.";
            this.buttonClose.Type = Sage.Common.Controls.ButtonType.Close;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // benchmarkList
            // 
            this.benchmarkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.benchmarkList.FormattingEnabled = true;
            this.benchmarkList.HorizontalScrollbar = true;
            this.benchmarkList.ItemHeight = 14;
            this.benchmarkList.Location = new System.Drawing.Point(10, 0);
            this.benchmarkList.Name = "benchmarkList";
            this.benchmarkList.Size = new System.Drawing.Size(367, 124);
            this.benchmarkList.TabIndex = 0;
            // 
            // buttonRunBenchmark
            // 
            this.buttonRunBenchmark.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRunBenchmark.Location = new System.Drawing.Point(10, 10);
            this.buttonRunBenchmark.Name = "buttonRunBenchmark";
            this.buttonRunBenchmark.Size = new System.Drawing.Size(100, 26);
            this.buttonRunBenchmark.TabIndex = 0;
            this.buttonRunBenchmark.Text = "&Run Benchmark";
            this.buttonRunBenchmark.Click += new System.EventHandler(this.buttonRunBenchmark_Click);
            // 
            // buttonCopyToClipboard
            // 
            this.buttonCopyToClipboard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCopyToClipboard.Location = new System.Drawing.Point(120, 10);
            this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
            this.buttonCopyToClipboard.Size = new System.Drawing.Size(109, 26);
            this.buttonCopyToClipboard.TabIndex = 1;
            this.buttonCopyToClipboard.Text = "Copy to C&lipboard";
            this.buttonCopyToClipboard.Click += new System.EventHandler(this.buttonCopyToClipboard_Click);
            // 
            // AboutBenchmarkForm
            // 
            this.AcceptButton = this.buttonRunBenchmark;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(397, 231);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBenchmarkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benchmark";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
