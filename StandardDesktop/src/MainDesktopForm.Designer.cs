namespace StandardDesktop
{
    internal partial class MainDesktopForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDesktopForm));
            this.panelMain = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelSplitterNavigationCentre = new System.Windows.Forms.Panel();
            this.panelContentAreaLeftEdge = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.buttonIdeasHub = new Sage.Common.Controls.NonSelectableButton();
            this.buttonSpooler = new Sage.Common.Controls.NonSelectableButton();
            this.panelHeaderLine = new System.Windows.Forms.Panel();
            this.buttonHelp = new Sage.Common.Controls.NonSelectableButton();
            this.buttonTools = new Sage.Common.Controls.NonSelectableButton();
            this.linkLabelSendFeedback = new System.Windows.Forms.LinkLabel();
            this.buttonAddRemoveFavourite = new Sage.Common.Controls.NonSelectableButton();
            this.labelHeaderTitle = new System.Windows.Forms.Label();
            this.pictureBoxSpinner = new System.Windows.Forms.PictureBox();
            this.panelDesktopContentContainer = new System.Windows.Forms.Panel();
            this.panelSnappedMenu = new System.Windows.Forms.Panel();
            this.snappedMenuControl = new Sage.MMS.Controls.SnappedNavigationControl();
            this.panelRecent = new System.Windows.Forms.Panel();
            this.recentlyUsedList = new StandardDesktop.RecentlyUsedList();
            this.panelRecentSeparator = new System.Windows.Forms.Panel();
            this.toolTipHeader = new System.Windows.Forms.ToolTip(this.components);
            this.chooseOutputModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseLayoutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userLoginStatusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.runSageReportDesignerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.runWorkspaceDesignerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runOperationTimesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.installersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripInstallers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.installNominalLinkComponentsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.installEBankingComponentsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.goToSelfServiceWebPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToWebPortalWebPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutSage200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.hiddenMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favouritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spoolerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installMicrosoftPowerBIConnectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpinner)).BeginInit();
            this.panelSnappedMenu.SuspendLayout();
            this.panelRecent.SuspendLayout();
            this.contextMenuStripTools.SuspendLayout();
            this.contextMenuStripInstallers.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.splitContainer1);
            this.panelMain.Controls.Add(this.panelSnappedMenu);
            this.panelMain.Controls.Add(this.panelRecent);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(954, 638);
            this.panelMain.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(30, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelSplitterNavigationCentre);
            this.splitContainer1.Panel1MinSize = 150;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelContentAreaLeftEdge);
            this.splitContainer1.Panel2.Controls.Add(this.panelHeader);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxSpinner);
            this.splitContainer1.Panel2.Controls.Add(this.panelDesktopContentContainer);
            this.splitContainer1.Size = new System.Drawing.Size(924, 611);
            this.splitContainer1.SplitterDistance = 263;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 1;
            // 
            // panelSplitterNavigationCentre
            // 
            this.panelSplitterNavigationCentre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSplitterNavigationCentre.Location = new System.Drawing.Point(0, 0);
            this.panelSplitterNavigationCentre.Margin = new System.Windows.Forms.Padding(0);
            this.panelSplitterNavigationCentre.Name = "panelSplitterNavigationCentre";
            this.panelSplitterNavigationCentre.Size = new System.Drawing.Size(263, 611);
            this.panelSplitterNavigationCentre.TabIndex = 8;
            // 
            // panelContentAreaLeftEdge
            // 
            this.panelContentAreaLeftEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelContentAreaLeftEdge.Location = new System.Drawing.Point(0, 40);
            this.panelContentAreaLeftEdge.Margin = new System.Windows.Forms.Padding(0);
            this.panelContentAreaLeftEdge.Name = "panelContentAreaLeftEdge";
            this.panelContentAreaLeftEdge.Size = new System.Drawing.Size(1, 571);
            this.panelContentAreaLeftEdge.TabIndex = 19;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelHeader.Controls.Add(this.buttonIdeasHub);
            this.panelHeader.Controls.Add(this.buttonSpooler);
            this.panelHeader.Controls.Add(this.panelHeaderLine);
            this.panelHeader.Controls.Add(this.buttonHelp);
            this.panelHeader.Controls.Add(this.buttonTools);
            this.panelHeader.Controls.Add(this.linkLabelSendFeedback);
            this.panelHeader.Controls.Add(this.buttonAddRemoveFavourite);
            this.panelHeader.Controls.Add(this.labelHeaderTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(658, 40);
            this.panelHeader.TabIndex = 1;
            // 
            // buttonIdeasHub
            // 
            this.buttonIdeasHub.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonIdeasHub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonIdeasHub.FlatAppearance.BorderSize = 0;
            this.buttonIdeasHub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonIdeasHub.HoverColor = System.Drawing.Color.Empty;
            this.buttonIdeasHub.Image = global::StandardDesktop.Properties.Resources._16px_IdeasHub_Dark;
            this.buttonIdeasHub.Location = new System.Drawing.Point(568, 8);
            this.buttonIdeasHub.Name = "buttonIdeasHub";
            this.buttonIdeasHub.Size = new System.Drawing.Size(28, 22);
            this.buttonIdeasHub.TabIndex = 20;
            this.toolTipHeader.SetToolTip(this.buttonIdeasHub, "Ideas Hub");
            this.buttonIdeasHub.UseVisualStyleBackColor = true;
            this.buttonIdeasHub.Click += new System.EventHandler(this.buttonIdeasHub_Click);
            // 
            // buttonSpooler
            // 
            this.buttonSpooler.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSpooler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSpooler.FlatAppearance.BorderSize = 0;
            this.buttonSpooler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSpooler.HoverColor = System.Drawing.Color.Empty;
            this.buttonSpooler.Image = global::StandardDesktop.Properties.Resources._16px_Spooler_Dark;
            this.buttonSpooler.Location = new System.Drawing.Point(508, 8);
            this.buttonSpooler.Name = "buttonSpooler";
            this.buttonSpooler.Size = new System.Drawing.Size(28, 22);
            this.buttonSpooler.TabIndex = 19;
            this.toolTipHeader.SetToolTip(this.buttonSpooler, "Spooler");
            this.buttonSpooler.UseVisualStyleBackColor = true;
            this.buttonSpooler.Click += new System.EventHandler(this.buttonSpooler_Click);
            // 
            // panelHeaderLine
            // 
            this.panelHeaderLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHeaderLine.Location = new System.Drawing.Point(0, 39);
            this.panelHeaderLine.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeaderLine.Name = "panelHeaderLine";
            this.panelHeaderLine.Size = new System.Drawing.Size(658, 1);
            this.panelHeaderLine.TabIndex = 18;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.HoverColor = System.Drawing.Color.Empty;
            this.buttonHelp.Image = global::StandardDesktop.Properties.Resources._16px_Help_Dark;
            this.buttonHelp.Location = new System.Drawing.Point(624, 7);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(28, 22);
            this.buttonHelp.TabIndex = 16;
            this.toolTipHeader.SetToolTip(this.buttonHelp, "Help");
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonTools
            // 
            this.buttonTools.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonTools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTools.FlatAppearance.BorderSize = 0;
            this.buttonTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTools.HoverColor = System.Drawing.Color.Empty;
            this.buttonTools.Image = global::StandardDesktop.Properties.Resources._16px_Cog_Dark;
            this.buttonTools.Location = new System.Drawing.Point(538, 8);
            this.buttonTools.Name = "buttonTools";
            this.buttonTools.Size = new System.Drawing.Size(28, 22);
            this.buttonTools.TabIndex = 14;
            this.toolTipHeader.SetToolTip(this.buttonTools, "Tools");
            this.buttonTools.UseVisualStyleBackColor = true;
            this.buttonTools.Click += new System.EventHandler(this.buttonTools_Click);
            // 
            // linkLabelSendFeedback
            // 
            this.linkLabelSendFeedback.ActiveLinkColor = System.Drawing.Color.White;
            this.linkLabelSendFeedback.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkLabelSendFeedback.AutoSize = true;
            this.linkLabelSendFeedback.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelSendFeedback.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelSendFeedback.LinkColor = System.Drawing.Color.White;
            this.linkLabelSendFeedback.Location = new System.Drawing.Point(238, 11);
            this.linkLabelSendFeedback.Name = "linkLabelSendFeedback";
            this.linkLabelSendFeedback.Size = new System.Drawing.Size(79, 14);
            this.linkLabelSendFeedback.TabIndex = 12;
            this.linkLabelSendFeedback.TabStop = true;
            this.linkLabelSendFeedback.Text = "Give Feedback";
            this.linkLabelSendFeedback.Visible = false;
            this.linkLabelSendFeedback.VisitedLinkColor = System.Drawing.Color.White;
            this.linkLabelSendFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSendFeedback_LinkClicked);
            // 
            // buttonAddRemoveFavourite
            // 
            this.buttonAddRemoveFavourite.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonAddRemoveFavourite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddRemoveFavourite.FlatAppearance.BorderSize = 0;
            this.buttonAddRemoveFavourite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddRemoveFavourite.HoverColor = System.Drawing.Color.Empty;
            this.buttonAddRemoveFavourite.Image = global::StandardDesktop.Properties.Resources._16px_Favourite_Dark;
            this.buttonAddRemoveFavourite.Location = new System.Drawing.Point(597, 7);
            this.buttonAddRemoveFavourite.Name = "buttonAddRemoveFavourite";
            this.buttonAddRemoveFavourite.Size = new System.Drawing.Size(28, 22);
            this.buttonAddRemoveFavourite.TabIndex = 8;
            this.toolTipHeader.SetToolTip(this.buttonAddRemoveFavourite, "Add/Remove Favourite");
            this.buttonAddRemoveFavourite.UseVisualStyleBackColor = true;
            this.buttonAddRemoveFavourite.Click += new System.EventHandler(this.buttonAddRemoveFavourite_Click);
            // 
            // labelHeaderTitle
            // 
            this.labelHeaderTitle.AutoSize = true;
            this.labelHeaderTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderTitle.ForeColor = System.Drawing.Color.White;
            this.labelHeaderTitle.Location = new System.Drawing.Point(5, 11);
            this.labelHeaderTitle.Name = "labelHeaderTitle";
            this.labelHeaderTitle.Size = new System.Drawing.Size(99, 16);
            this.labelHeaderTitle.TabIndex = 2;
            this.labelHeaderTitle.Text = "Sage 200 Home";
            this.labelHeaderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSpinner
            // 
            this.pictureBoxSpinner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSpinner.Image = global::StandardDesktop.Properties.Resources.IndeterminateProgress;
            this.pictureBoxSpinner.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSpinner.Name = "pictureBoxSpinner";
            this.pictureBoxSpinner.Size = new System.Drawing.Size(658, 611);
            this.pictureBoxSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSpinner.TabIndex = 0;
            this.pictureBoxSpinner.TabStop = false;
            // 
            // panelDesktopContentContainer
            // 
            this.panelDesktopContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDesktopContentContainer.Location = new System.Drawing.Point(0, 0);
            this.panelDesktopContentContainer.Name = "panelDesktopContentContainer";
            this.panelDesktopContentContainer.Size = new System.Drawing.Size(658, 611);
            this.panelDesktopContentContainer.TabIndex = 1;
            // 
            // panelSnappedMenu
            // 
            this.panelSnappedMenu.Controls.Add(this.snappedMenuControl);
            this.panelSnappedMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSnappedMenu.Location = new System.Drawing.Point(0, 0);
            this.panelSnappedMenu.Margin = new System.Windows.Forms.Padding(0);
            this.panelSnappedMenu.Name = "panelSnappedMenu";
            this.panelSnappedMenu.Size = new System.Drawing.Size(30, 611);
            this.panelSnappedMenu.TabIndex = 20;
            this.panelSnappedMenu.Visible = false;
            // 
            // snappedMenuControl
            // 
            this.snappedMenuControl.BackColor = System.Drawing.Color.FromArgb(77, 79, 83);
            this.snappedMenuControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snappedMenuControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.snappedMenuControl.Location = new System.Drawing.Point(0, 0);
            this.snappedMenuControl.Margin = new System.Windows.Forms.Padding(0);
            this.snappedMenuControl.Name = "snappedMenuControl";
            this.snappedMenuControl.Size = new System.Drawing.Size(30, 611);
            this.snappedMenuControl.TabIndex = 4;
            // 
            // panelRecent
            // 
            this.panelRecent.Controls.Add(this.recentlyUsedList);
            this.panelRecent.Controls.Add(this.panelRecentSeparator);
            this.panelRecent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRecent.Location = new System.Drawing.Point(0, 611);
            this.panelRecent.Name = "panelRecent";
            this.panelRecent.Size = new System.Drawing.Size(954, 27);
            this.panelRecent.TabIndex = 2;
            // 
            // recentlyUsedList
            // 
            this.recentlyUsedList.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.recentlyUsedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentlyUsedList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recentlyUsedList.Location = new System.Drawing.Point(0, 1);
            this.recentlyUsedList.Name = "recentlyUsedList";
            this.recentlyUsedList.Size = new System.Drawing.Size(954, 26);
            this.recentlyUsedList.TabIndex = 0;
            this.recentlyUsedList.DesktopRecentListItemRemoved += new System.EventHandler<StandardDesktop.DesktopRecentListItemRemovedArgs>(this.recentlyUsedList_DesktopRecentListItemRemoved);
            // 
            // panelRecentSeparator
            // 
            this.panelRecentSeparator.BackColor = System.Drawing.Color.DarkGray;
            this.panelRecentSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRecentSeparator.Location = new System.Drawing.Point(0, 0);
            this.panelRecentSeparator.Name = "panelRecentSeparator";
            this.panelRecentSeparator.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelRecentSeparator.Size = new System.Drawing.Size(954, 1);
            this.panelRecentSeparator.TabIndex = 1;
            // 
            // chooseOutputModeToolStripMenuItem
            // 
            this.chooseOutputModeToolStripMenuItem.Name = "chooseOutputModeToolStripMenuItem";
            this.chooseOutputModeToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.chooseOutputModeToolStripMenuItem.Text = "Choose &Output Mode";
            this.chooseOutputModeToolStripMenuItem.Click += new System.EventHandler(this.chooseReportOutputModeToolStripMenuItem_Click);
            // 
            // chooseLayoutsToolStripMenuItem
            // 
            this.chooseLayoutsToolStripMenuItem.Name = "chooseLayoutsToolStripMenuItem";
            this.chooseLayoutsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.chooseLayoutsToolStripMenuItem.Text = "Choose &Layouts";
            this.chooseLayoutsToolStripMenuItem.Click += new System.EventHandler(this.chooseLayoutsToolStripMenuItem_Click);
            // 
            // contextMenuStripTools
            // 
            this.contextMenuStripTools.AllowMerge = false;
            this.contextMenuStripTools.DropShadowEnabled = false;
            this.contextMenuStripTools.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeCompanyToolStripMenuItem,
            this.userLoginStatusToolStripMenuItem1,
            this.toolStripMenuItem7,
            this.preferencesToolStripMenuItem1,
            this.chooseOutputModeToolStripMenuItem,
            this.chooseLayoutsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.runSageReportDesignerToolStripMenuItem1,
            this.runWorkspaceDesignerToolStripMenuItem,
            this.runOperationTimesToolStripMenuItem,
            this.toolStripMenuItem5,
            this.installersToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.goToSelfServiceWebPageToolStripMenuItem,
            this.goToWebPortalWebPageToolStripMenuItem,
            this.toolStripMenuItem3,
            this.aboutSage200ToolStripMenuItem});
            this.contextMenuStripTools.Name = "contextMenuStripSetup";
            this.contextMenuStripTools.ShowImageMargin = false;
            this.contextMenuStripTools.ShowItemToolTips = false;
            this.contextMenuStripTools.Size = new System.Drawing.Size(205, 298);
            // 
            // changeCompanyToolStripMenuItem
            // 
            this.changeCompanyToolStripMenuItem.Name = "changeCompanyToolStripMenuItem";
            this.changeCompanyToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.changeCompanyToolStripMenuItem.Text = "&Change Company";
            this.changeCompanyToolStripMenuItem.Click += new System.EventHandler(this.changeCompanyToolStripMenuItem_Click);
            // 
            // userLoginStatusToolStripMenuItem1
            // 
            this.userLoginStatusToolStripMenuItem1.Name = "userLoginStatusToolStripMenuItem1";
            this.userLoginStatusToolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.userLoginStatusToolStripMenuItem1.Text = "&User Login Status";
            this.userLoginStatusToolStripMenuItem1.Click += new System.EventHandler(this.userLoginStatusToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(201, 6);
            // 
            // preferencesToolStripMenuItem1
            // 
            this.preferencesToolStripMenuItem1.Name = "preferencesToolStripMenuItem1";
            this.preferencesToolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.preferencesToolStripMenuItem1.Text = "&Preferences";
            this.preferencesToolStripMenuItem1.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // runSageReportDesignerToolStripMenuItem1
            // 
            this.runSageReportDesignerToolStripMenuItem1.Name = "runSageReportDesignerToolStripMenuItem1";
            this.runSageReportDesignerToolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.runSageReportDesignerToolStripMenuItem1.Text = "&Run Sage Report Designer";
            this.runSageReportDesignerToolStripMenuItem1.Click += new System.EventHandler(this.runSageReportDesignerToolStripMenuItem_Click);
            // 
            // runWorkspaceDesignerToolStripMenuItem
            // 
            this.runWorkspaceDesignerToolStripMenuItem.Name = "runWorkspaceDesignerToolStripMenuItem";
            this.runWorkspaceDesignerToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.runWorkspaceDesignerToolStripMenuItem.Text = "Run &Workspace Designer";
            this.runWorkspaceDesignerToolStripMenuItem.Click += new System.EventHandler(this.runWorkspaceDesignerToolStripMenuItem_Click);
            // 
            // runOperationTimesToolStripMenuItem
            // 
            this.runOperationTimesToolStripMenuItem.Name = "runOperationTimesToolStripMenuItem";
            this.runOperationTimesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.runOperationTimesToolStripMenuItem.Text = "Copy Op&eration Times command";
            this.runOperationTimesToolStripMenuItem.Visible = false;
            this.runOperationTimesToolStripMenuItem.Click += new System.EventHandler(this.runOperationTimesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(201, 6);
            // 
            // installersToolStripMenuItem1
            // 
            this.installersToolStripMenuItem1.DropDown = this.contextMenuStripInstallers;
            this.installersToolStripMenuItem1.Name = "installersToolStripMenuItem1";
            this.installersToolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.installersToolStripMenuItem1.Text = "&Installers";
            // 
            // contextMenuStripInstallers
            // 
            this.contextMenuStripInstallers.DropShadowEnabled = false;
            this.contextMenuStripInstallers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripInstallers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installNominalLinkComponentsToolStripMenuItem1,
            this.installEBankingComponentsToolStripMenuItem1,
            this.installMicrosoftPowerBIConnectorToolStripMenuItem});
            this.contextMenuStripInstallers.Name = "contextMenuStripInstallers";
            this.contextMenuStripInstallers.OwnerItem = this.installersToolStripMenuItem1;
            this.contextMenuStripInstallers.ShowImageMargin = false;
            this.contextMenuStripInstallers.Size = new System.Drawing.Size(224, 92);
            // 
            // installNominalLinkComponentsToolStripMenuItem1
            // 
            this.installNominalLinkComponentsToolStripMenuItem1.Name = "installNominalLinkComponentsToolStripMenuItem1";
            this.installNominalLinkComponentsToolStripMenuItem1.Size = new System.Drawing.Size(223, 22);
            this.installNominalLinkComponentsToolStripMenuItem1.Text = "Install &Nominal Link components";
            this.installNominalLinkComponentsToolStripMenuItem1.Click += new System.EventHandler(this.installNominalLinkComponentsToolStripMenuItem_Click);
            // 
            // installEBankingComponentsToolStripMenuItem1
            // 
            this.installEBankingComponentsToolStripMenuItem1.Name = "installEBankingComponentsToolStripMenuItem1";
            this.installEBankingComponentsToolStripMenuItem1.Size = new System.Drawing.Size(223, 22);
            this.installEBankingComponentsToolStripMenuItem1.Text = "Install e&Banking components";
            this.installEBankingComponentsToolStripMenuItem1.Click += new System.EventHandler(this.installEBankingComponentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(201, 6);
            // 
            // goToSelfServiceWebPageToolStripMenuItem
            // 
            this.goToSelfServiceWebPageToolStripMenuItem.Name = "goToSelfServiceWebPageToolStripMenuItem";
            this.goToSelfServiceWebPageToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.goToSelfServiceWebPageToolStripMenuItem.Text = "Show Workspaces in &Browser";
            this.goToSelfServiceWebPageToolStripMenuItem.Click += new System.EventHandler(this.goToSelfServiceWebPageToolStripMenuItem_Click);
            // 
            // goToWebPortalWebPageToolStripMenuItem
            // 
            this.goToWebPortalWebPageToolStripMenuItem.Name = "goToWebPortalWebPageToolStripMenuItem";
            this.goToWebPortalWebPageToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.goToWebPortalWebPageToolStripMenuItem.Text = "Show Web Portal in &Browser";
            this.goToWebPortalWebPageToolStripMenuItem.Click += new System.EventHandler(this.goToWebPortalWebPageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(201, 6);
            // 
            // aboutSage200ToolStripMenuItem
            // 
            this.aboutSage200ToolStripMenuItem.Name = "aboutSage200ToolStripMenuItem";
            this.aboutSage200ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.aboutSage200ToolStripMenuItem.Text = "&About Sage 200";
            this.aboutSage200ToolStripMenuItem.Click += new System.EventHandler(this.aboutSage200StandardEditionToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hiddenMenuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(954, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // hiddenMenuToolStripMenuItem
            // 
            this.hiddenMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem,
            this.favouritesToolStripMenuItem,
            this.spoolerToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.hiddenMenuToolStripMenuItem.Name = "hiddenMenuToolStripMenuItem";
            this.hiddenMenuToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.hiddenMenuToolStripMenuItem.Text = "&Hidden Menu";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.M;
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.menuToolStripMenuItem.Text = "Menu";
            this.menuToolStripMenuItem.Click += new System.EventHandler(this.menuToolStripMenuItem_Click);
            // 
            // favouritesToolStripMenuItem
            // 
            this.favouritesToolStripMenuItem.Name = "favouritesToolStripMenuItem";
            this.favouritesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F;
            this.favouritesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.favouritesToolStripMenuItem.Text = "Favourites";
            this.favouritesToolStripMenuItem.Click += new System.EventHandler(this.favouritesToolStripMenuItem_Click);
            // 
            // spoolerToolStripMenuItem
            // 
            this.spoolerToolStripMenuItem.Name = "spoolerToolStripMenuItem";
            this.spoolerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S;
            this.spoolerToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.spoolerToolStripMenuItem.Text = "Spooler";
            this.spoolerToolStripMenuItem.Click += new System.EventHandler(this.buttonSpooler_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T;
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            this.toolsToolStripMenuItem.Click += new System.EventHandler(this.buttonTools_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // installMicrosoftPowerBIConnectorToolStripMenuItem
            // 
            this.installMicrosoftPowerBIConnectorToolStripMenuItem.Name = "installMicrosoftPowerBIConnectorToolStripMenuItem";
            this.installMicrosoftPowerBIConnectorToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.installMicrosoftPowerBIConnectorToolStripMenuItem.Text = "Install Microsoft Power BI connector";
            this.installMicrosoftPowerBIConnectorToolStripMenuItem.Click += new System.EventHandler(this.installMicrosoftPowerBIConnectorToolStripMenuItem_Click);
            // 
            // MainDesktopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 638);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainDesktopForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sage 200";
            this.Load += new System.EventHandler(this.MainDesktopForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainDesktopForm_KeyDown);
            this.panelMain.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpinner)).EndInit();
            this.panelSnappedMenu.ResumeLayout(false);
            this.panelRecent.ResumeLayout(false);
            this.contextMenuStripTools.ResumeLayout(false);
            this.contextMenuStripInstallers.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.PictureBox pictureBoxSpinner;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelHeaderTitle;
        private Sage.Common.Controls.NonSelectableButton buttonAddRemoveFavourite;
        private System.Windows.Forms.ToolTip toolTipHeader;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelDesktopContentContainer;
        private System.Windows.Forms.Panel panelRecent;
        private RecentlyUsedList recentlyUsedList;
        private System.Windows.Forms.Panel panelRecentSeparator;
        private System.Windows.Forms.LinkLabel linkLabelSendFeedback;
        private System.Windows.Forms.Panel panelSplitterNavigationCentre;
        private Sage.Common.Controls.NonSelectableButton buttonTools;
        private System.Windows.Forms.ToolStripMenuItem chooseOutputModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chooseLayoutsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTools;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem runSageReportDesignerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem runWorkspaceDesignerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem installersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installNominalLinkComponentsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem installEBankingComponentsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem userLoginStatusToolStripMenuItem1;
        private Sage.Common.Controls.NonSelectableButton buttonHelp;
        private System.Windows.Forms.ToolStripMenuItem aboutSage200ToolStripMenuItem;
        private System.Windows.Forms.Panel panelHeaderLine;
        private System.Windows.Forms.ToolStripMenuItem changeCompanyToolStripMenuItem;
        private System.Windows.Forms.Panel panelContentAreaLeftEdge;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripInstallers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private Sage.Common.Controls.NonSelectableButton buttonSpooler;
        private System.Windows.Forms.Panel panelSnappedMenu;
        private Sage.MMS.Controls.SnappedNavigationControl snappedMenuControl;
        private System.Windows.Forms.ToolStripMenuItem goToSelfServiceWebPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToWebPortalWebPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private Sage.Common.Controls.NonSelectableButton buttonIdeasHub;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem hiddenMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spoolerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favouritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runOperationTimesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installMicrosoftPowerBIConnectorToolStripMenuItem;
    }
}
