namespace StandardDesktop
{
	partial class SettingsForm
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.organisationLabel = new System.Windows.Forms.Label();
			this.factorHousesButton = new System.Windows.Forms.LinkLabel();
			this.enterNewNominalAccountButton = new System.Windows.Forms.LinkLabel();
			this.createNominalAccountsButton = new System.Windows.Forms.LinkLabel();
			this.openingBalancesCashbookButton = new System.Windows.Forms.LinkLabel();
			this.locationsButton = new System.Windows.Forms.LinkLabel();
			this.amendReportCategoriesButton = new System.Windows.Forms.LinkLabel();
			this.reportCategoriesButton = new System.Windows.Forms.LinkLabel();
			this.departmentNamesButton = new System.Windows.Forms.LinkLabel();
			this.costCentreNamesButton = new System.Windows.Forms.LinkLabel();
			this.countryCodesButton = new System.Windows.Forms.LinkLabel();
			this.creditInformationButton = new System.Windows.Forms.LinkLabel();
			this.merchantAccountSettingsButton = new System.Windows.Forms.LinkLabel();
			this.transactionAnalysisCodesButton = new System.Windows.Forms.LinkLabel();
			this.companyDetailsButton = new System.Windows.Forms.LinkLabel();
			this.systemSettingsButton = new System.Windows.Forms.LinkLabel();
			this.accountingPeriodsButton = new System.Windows.Forms.LinkLabel();
			this.accountingPeriodsUserPermissionButton = new System.Windows.Forms.LinkLabel();
			this.currenciesButton = new System.Windows.Forms.LinkLabel();
			this.vatButton = new System.Windows.Forms.LinkLabel();
			this.analysisCodesButton = new System.Windows.Forms.LinkLabel();
			this.nominalAccountsLabel = new System.Windows.Forms.Label();
			this.accountSettingsButton = new System.Windows.Forms.LinkLabel();
			this.financialStatementLayoutsButton = new System.Windows.Forms.LinkLabel();
			this.defaultNominalAccountsButton = new System.Windows.Forms.LinkLabel();
			this.productsAndOrdersLabel = new System.Windows.Forms.Label();
			this.salesOrdersInvoicingButton = new System.Windows.Forms.LinkLabel();
			this.invoiceSettingsButton = new System.Windows.Forms.LinkLabel();
			this.UserPermissionsButton = new System.Windows.Forms.LinkLabel();
			this.invoicingUserPermissionsButton = new System.Windows.Forms.LinkLabel();
			this.purchaseOrdersButton = new System.Windows.Forms.LinkLabel();
			this.productsStockButton = new System.Windows.Forms.LinkLabel();
			this.productGroupsButton = new System.Windows.Forms.LinkLabel();
			this.generalSettingsLabel = new System.Windows.Forms.Label();
			this.usersButton = new System.Windows.Forms.LinkLabel();
			this.sagePayButton = new System.Windows.Forms.LinkLabel();
			this.openingBalancesLabel = new System.Windows.Forms.Label();
			this.openingBalancesCustomerAccountsButton = new System.Windows.Forms.LinkLabel();
			this.openingBalancesSupplierAccountsButton = new System.Windows.Forms.LinkLabel();
			this.openingBalancesProductsButton = new System.Windows.Forms.LinkLabel();
			this.customersAndSuppliersLabel = new System.Windows.Forms.Label();
			this.customerSettingsAndDefaultsButton = new System.Windows.Forms.LinkLabel();
			this.supplierSettingsAndDefaultsButton = new System.Windows.Forms.LinkLabel();
			this.cashbookSettingsButton = new System.Windows.Forms.LinkLabel();
			this.topPanel = new System.Windows.Forms.Panel();
			this.tooltipLabel = new System.Windows.Forms.Label();
			this.settingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelBody = new System.Windows.Forms.Panel();
			this.cashBookOpeningBalanceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.createBankAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openingBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reconciledOpeningBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesLedgerOpeningBalanceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.createCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesInvoiceOpeningBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesCreditNoteOpeningBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseLedgerOpeningBalanceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.createSupplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stockOpeningBalanceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.createStockItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openingBalancesAtLocationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importOpeningBalancesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.remittanceMessagesButton = new System.Windows.Forms.LinkLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.topPanel.SuspendLayout();
			this.panelBody.SuspendLayout();
			this.cashBookOpeningBalanceMenu.SuspendLayout();
			this.salesLedgerOpeningBalanceMenu.SuspendLayout();
			this.purchaseLedgerOpeningBalanceMenu.SuspendLayout();
			this.stockOpeningBalanceMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// organisationLabel
			// 
			this.organisationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.organisationLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.organisationLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.organisationLabel.Location = new System.Drawing.Point(23, 20);
			this.organisationLabel.Name = "organisationLabel";
			this.organisationLabel.Size = new System.Drawing.Size(262, 30);
			this.organisationLabel.TabIndex = 3;
			this.organisationLabel.Text = "Organisational and Financial";
			this.organisationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// factorHousesButton
			// 
			this.factorHousesButton.BackColor = System.Drawing.Color.Transparent;
			this.factorHousesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.factorHousesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.factorHousesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.factorHousesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.factorHousesButton.Location = new System.Drawing.Point(23, 53);
			this.factorHousesButton.Name = "factorHousesButton";
			this.factorHousesButton.Padding = new System.Windows.Forms.Padding(5);
			this.factorHousesButton.Size = new System.Drawing.Size(262, 34);
			this.factorHousesButton.TabIndex = 35;
			this.factorHousesButton.TabStop = true;
			this.factorHousesButton.Text = "Factor Houses";
			this.factorHousesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.factorHousesButton.Click += new System.EventHandler(this.factorHousesButton_Click);
			this.factorHousesButton.MouseEnter += new System.EventHandler(this.factorHousesButton_MouseEnter);
			// 
			// enterNewNominalAccountButton
			// 
			this.enterNewNominalAccountButton.BackColor = System.Drawing.Color.Transparent;
			this.enterNewNominalAccountButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.enterNewNominalAccountButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.enterNewNominalAccountButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.enterNewNominalAccountButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.enterNewNominalAccountButton.Location = new System.Drawing.Point(23, 53);
			this.enterNewNominalAccountButton.Name = "enterNewNominalAccountButton";
			this.enterNewNominalAccountButton.Padding = new System.Windows.Forms.Padding(5);
			this.enterNewNominalAccountButton.Size = new System.Drawing.Size(262, 34);
			this.enterNewNominalAccountButton.TabIndex = 29;
			this.enterNewNominalAccountButton.TabStop = true;
			this.enterNewNominalAccountButton.Text = "Create Nominal Account";
			this.enterNewNominalAccountButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.enterNewNominalAccountButton.Click += new System.EventHandler(this.enterNewNominalAccountButton_Click);
			this.enterNewNominalAccountButton.MouseEnter += new System.EventHandler(this.enterNewNominalAccountButton_MouseEnter);
			// 
			// createNominalAccountsButton
			// 
			this.createNominalAccountsButton.BackColor = System.Drawing.Color.Transparent;
			this.createNominalAccountsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.createNominalAccountsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.createNominalAccountsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.createNominalAccountsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.createNominalAccountsButton.Location = new System.Drawing.Point(23, 53);
			this.createNominalAccountsButton.Name = "createNominalAccountsButton";
			this.createNominalAccountsButton.Padding = new System.Windows.Forms.Padding(5);
			this.createNominalAccountsButton.Size = new System.Drawing.Size(262, 34);
			this.createNominalAccountsButton.TabIndex = 28;
			this.createNominalAccountsButton.TabStop = true;
			this.createNominalAccountsButton.Text = "Create Accounts for CC / Dept";
			this.createNominalAccountsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.createNominalAccountsButton.Click += new System.EventHandler(this.createNominalAccountsButton_Click);
			this.createNominalAccountsButton.MouseEnter += new System.EventHandler(this.createNominalAccountsButton_MouseEnter);
			// 
			// openingBalancesCashbookButton
			// 
			this.openingBalancesCashbookButton.BackColor = System.Drawing.Color.Transparent;
			this.openingBalancesCashbookButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.openingBalancesCashbookButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.openingBalancesCashbookButton.Image = ((System.Drawing.Image)(resources.GetObject("openingBalancesCashbookButton.Image")));
			this.openingBalancesCashbookButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesCashbookButton.Location = new System.Drawing.Point(23, 133);
			this.openingBalancesCashbookButton.Name = "openingBalancesCashbookButton";
			this.openingBalancesCashbookButton.Padding = new System.Windows.Forms.Padding(5);
			this.openingBalancesCashbookButton.Size = new System.Drawing.Size(262, 34);
			this.openingBalancesCashbookButton.TabIndex = 17;
			this.openingBalancesCashbookButton.TabStop = true;
			this.openingBalancesCashbookButton.Text = "Cash Book";
			this.openingBalancesCashbookButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesCashbookButton.Click += new System.EventHandler(this.cashbookOpeningBalancesButton_Click);
			this.openingBalancesCashbookButton.MouseEnter += new System.EventHandler(this.cashbookOpeningBalancesButton_MouseEnter);
			// 
			// locationsButton
			// 
			this.locationsButton.BackColor = System.Drawing.Color.Transparent;
			this.locationsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.locationsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.locationsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.locationsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.locationsButton.Location = new System.Drawing.Point(23, 53);
			this.locationsButton.Name = "locationsButton";
			this.locationsButton.Padding = new System.Windows.Forms.Padding(5);
			this.locationsButton.Size = new System.Drawing.Size(262, 34);
			this.locationsButton.TabIndex = 16;
			this.locationsButton.TabStop = true;
			this.locationsButton.Text = "Warehouses";
			this.locationsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.locationsButton.Click += new System.EventHandler(this.locationsButton_Click);
			this.locationsButton.MouseEnter += new System.EventHandler(this.locationsButton_MouseEnter);
			// 
			// amendReportCategoriesButton
			// 
			this.amendReportCategoriesButton.BackColor = System.Drawing.Color.Transparent;
			this.amendReportCategoriesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.amendReportCategoriesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.amendReportCategoriesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.amendReportCategoriesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.amendReportCategoriesButton.Location = new System.Drawing.Point(23, 53);
			this.amendReportCategoriesButton.Name = "amendReportCategoriesButton";
			this.amendReportCategoriesButton.Padding = new System.Windows.Forms.Padding(5);
			this.amendReportCategoriesButton.Size = new System.Drawing.Size(262, 34);
			this.amendReportCategoriesButton.TabIndex = 25;
			this.amendReportCategoriesButton.TabStop = true;
			this.amendReportCategoriesButton.Text = "Amend Report Categories";
			this.amendReportCategoriesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.amendReportCategoriesButton.Click += new System.EventHandler(this.amendReportCategoriesButton_Click);
			this.amendReportCategoriesButton.MouseEnter += new System.EventHandler(this.amendReportCategoriesButton_MouseEnter);
			// 
			// reportCategoriesButton
			// 
			this.reportCategoriesButton.BackColor = System.Drawing.Color.Transparent;
			this.reportCategoriesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.reportCategoriesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reportCategoriesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.reportCategoriesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.reportCategoriesButton.Location = new System.Drawing.Point(23, 53);
			this.reportCategoriesButton.Name = "reportCategoriesButton";
			this.reportCategoriesButton.Padding = new System.Windows.Forms.Padding(5);
			this.reportCategoriesButton.Size = new System.Drawing.Size(262, 34);
			this.reportCategoriesButton.TabIndex = 24;
			this.reportCategoriesButton.TabStop = true;
			this.reportCategoriesButton.Text = "Report Categories";
			this.reportCategoriesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.reportCategoriesButton.Click += new System.EventHandler(this.reportCategoriesButton_Click);
			this.reportCategoriesButton.MouseEnter += new System.EventHandler(this.reportCategoriesButton_MouseEnter);
			// 
			// departmentNamesButton
			// 
			this.departmentNamesButton.BackColor = System.Drawing.Color.Transparent;
			this.departmentNamesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.departmentNamesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.departmentNamesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.departmentNamesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.departmentNamesButton.Location = new System.Drawing.Point(23, 53);
			this.departmentNamesButton.Name = "departmentNamesButton";
			this.departmentNamesButton.Padding = new System.Windows.Forms.Padding(5);
			this.departmentNamesButton.Size = new System.Drawing.Size(262, 34);
			this.departmentNamesButton.TabIndex = 27;
			this.departmentNamesButton.TabStop = true;
			this.departmentNamesButton.Text = "Departments";
			this.departmentNamesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.departmentNamesButton.Click += new System.EventHandler(this.departmentNamesButton_Click);
			this.departmentNamesButton.MouseEnter += new System.EventHandler(this.departmentNamesButton_MouseEnter);
			// 
			// costCentreNamesButton
			// 
			this.costCentreNamesButton.BackColor = System.Drawing.Color.Transparent;
			this.costCentreNamesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.costCentreNamesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.costCentreNamesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.costCentreNamesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.costCentreNamesButton.Location = new System.Drawing.Point(23, 53);
			this.costCentreNamesButton.Name = "costCentreNamesButton";
			this.costCentreNamesButton.Padding = new System.Windows.Forms.Padding(5);
			this.costCentreNamesButton.Size = new System.Drawing.Size(262, 34);
			this.costCentreNamesButton.TabIndex = 26;
			this.costCentreNamesButton.TabStop = true;
			this.costCentreNamesButton.Text = "Cost Centres";
			this.costCentreNamesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.costCentreNamesButton.Click += new System.EventHandler(this.costCentreNamesButton_Click);
			this.costCentreNamesButton.MouseEnter += new System.EventHandler(this.costCentreNamesButton_MouseEnter);
			// 
			// countryCodesButton
			// 
			this.countryCodesButton.BackColor = System.Drawing.Color.Transparent;
			this.countryCodesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.countryCodesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.countryCodesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.countryCodesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.countryCodesButton.Location = new System.Drawing.Point(23, 53);
			this.countryCodesButton.Name = "countryCodesButton";
			this.countryCodesButton.Padding = new System.Windows.Forms.Padding(5);
			this.countryCodesButton.Size = new System.Drawing.Size(262, 34);
			this.countryCodesButton.TabIndex = 4;
			this.countryCodesButton.TabStop = true;
			this.countryCodesButton.Text = "Country Codes";
			this.countryCodesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.countryCodesButton.Click += new System.EventHandler(this.countryCodesButton_Click);
			this.countryCodesButton.MouseEnter += new System.EventHandler(this.countryCodesButton_MouseEnter);
			// 
			// creditInformationButton
			// 
			this.creditInformationButton.BackColor = System.Drawing.Color.Transparent;
			this.creditInformationButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.creditInformationButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.creditInformationButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.creditInformationButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.creditInformationButton.Location = new System.Drawing.Point(23, 53);
			this.creditInformationButton.Name = "creditInformationButton";
			this.creditInformationButton.Padding = new System.Windows.Forms.Padding(5);
			this.creditInformationButton.Size = new System.Drawing.Size(262, 34);
			this.creditInformationButton.TabIndex = 10;
			this.creditInformationButton.TabStop = true;
			this.creditInformationButton.Text = "Credit Information";
			this.creditInformationButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.creditInformationButton.Click += new System.EventHandler(this.creditInformationButton_Click);
			this.creditInformationButton.MouseEnter += new System.EventHandler(this.creditInformationButton_MouseEnter);
			// 
			// merchantAccountSettingsButton
			// 
			this.merchantAccountSettingsButton.BackColor = System.Drawing.Color.Transparent;
			this.merchantAccountSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.merchantAccountSettingsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.merchantAccountSettingsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.merchantAccountSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.merchantAccountSettingsButton.Location = new System.Drawing.Point(23, 53);
			this.merchantAccountSettingsButton.Name = "merchantAccountSettingsButton";
			this.merchantAccountSettingsButton.Padding = new System.Windows.Forms.Padding(5);
			this.merchantAccountSettingsButton.Size = new System.Drawing.Size(262, 34);
			this.merchantAccountSettingsButton.TabIndex = 11;
			this.merchantAccountSettingsButton.TabStop = true;
			this.merchantAccountSettingsButton.Text = "Merchant Settings";
			this.merchantAccountSettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.merchantAccountSettingsButton.Click += new System.EventHandler(this.merchantAccountSettingsButton_Click);
			this.merchantAccountSettingsButton.MouseEnter += new System.EventHandler(this.merchantAccountSettingsButton_MouseEnter);
			// 
			// transactionAnalysisCodesButton
			// 
			this.transactionAnalysisCodesButton.BackColor = System.Drawing.Color.Transparent;
			this.transactionAnalysisCodesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.transactionAnalysisCodesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.transactionAnalysisCodesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.transactionAnalysisCodesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.transactionAnalysisCodesButton.Location = new System.Drawing.Point(23, 53);
			this.transactionAnalysisCodesButton.Name = "transactionAnalysisCodesButton";
			this.transactionAnalysisCodesButton.Padding = new System.Windows.Forms.Padding(5);
			this.transactionAnalysisCodesButton.Size = new System.Drawing.Size(262, 34);
			this.transactionAnalysisCodesButton.TabIndex = 9;
			this.transactionAnalysisCodesButton.TabStop = true;
			this.transactionAnalysisCodesButton.Text = "Transaction Analysis Codes";
			this.transactionAnalysisCodesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.transactionAnalysisCodesButton.Click += new System.EventHandler(this.transactionAnalysisCodesButton_Click);
			this.transactionAnalysisCodesButton.MouseEnter += new System.EventHandler(this.transactionAnalysisCodesButton_MouseEnter);
			// 
			// companyDetailsButton
			// 
			this.companyDetailsButton.BackColor = System.Drawing.Color.Transparent;
			this.companyDetailsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.companyDetailsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.companyDetailsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.companyDetailsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.companyDetailsButton.Location = new System.Drawing.Point(23, 53);
			this.companyDetailsButton.Name = "companyDetailsButton";
			this.companyDetailsButton.Padding = new System.Windows.Forms.Padding(5);
			this.companyDetailsButton.Size = new System.Drawing.Size(262, 34);
			this.companyDetailsButton.TabIndex = 0;
			this.companyDetailsButton.TabStop = true;
			this.companyDetailsButton.Text = "Company Details";
			this.companyDetailsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.companyDetailsButton.Click += new System.EventHandler(this.companyDetailsButton_Click);
			this.companyDetailsButton.MouseEnter += new System.EventHandler(this.companyDetailsButton_MouseEnter);
			// 
			// systemSettingsButton
			// 
			this.systemSettingsButton.BackColor = System.Drawing.Color.Transparent;
			this.systemSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.systemSettingsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.systemSettingsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.systemSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.systemSettingsButton.Location = new System.Drawing.Point(23, 53);
			this.systemSettingsButton.Name = "systemSettingsButton";
			this.systemSettingsButton.Padding = new System.Windows.Forms.Padding(5);
			this.systemSettingsButton.Size = new System.Drawing.Size(262, 34);
			this.systemSettingsButton.TabIndex = 1;
			this.systemSettingsButton.TabStop = true;
			this.systemSettingsButton.Text = "System Settings";
			this.systemSettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.systemSettingsButton.Click += new System.EventHandler(this.systemSettingsButton_Click);
			this.systemSettingsButton.MouseEnter += new System.EventHandler(this.systemSettingsButton_MouseEnter);
			// 
			// accountingPeriodsButton
			// 
			this.accountingPeriodsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.accountingPeriodsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.accountingPeriodsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.accountingPeriodsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accountingPeriodsButton.Location = new System.Drawing.Point(23, 93);
			this.accountingPeriodsButton.Name = "accountingPeriodsButton";
			this.accountingPeriodsButton.Padding = new System.Windows.Forms.Padding(5);
			this.accountingPeriodsButton.Size = new System.Drawing.Size(262, 34);
			this.accountingPeriodsButton.TabIndex = 3;
			this.accountingPeriodsButton.TabStop = true;
			this.accountingPeriodsButton.Text = "Accounting Periods";
			this.accountingPeriodsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accountingPeriodsButton.Click += new System.EventHandler(this.accountingPeriodsButton_Click);
			this.accountingPeriodsButton.MouseEnter += new System.EventHandler(this.accountingPeriodsButton_MouseEnter);
			// 
			// accountingPeriodsUserPermissionButton
			// 
			this.accountingPeriodsUserPermissionButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.accountingPeriodsUserPermissionButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.accountingPeriodsUserPermissionButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.accountingPeriodsUserPermissionButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accountingPeriodsUserPermissionButton.Location = new System.Drawing.Point(23, 133);
			this.accountingPeriodsUserPermissionButton.Name = "accountingPeriodsUserPermissionButton";
			this.accountingPeriodsUserPermissionButton.Padding = new System.Windows.Forms.Padding(5);
			this.accountingPeriodsUserPermissionButton.Size = new System.Drawing.Size(262, 34);
			this.accountingPeriodsUserPermissionButton.TabIndex = 2;
			this.accountingPeriodsUserPermissionButton.TabStop = true;
			this.accountingPeriodsUserPermissionButton.Text = "Accounting Periods User Permissions";
			this.accountingPeriodsUserPermissionButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accountingPeriodsUserPermissionButton.Click += new System.EventHandler(this.accountingPeriodsUserPermissionButton_Click);
			this.accountingPeriodsUserPermissionButton.MouseEnter += new System.EventHandler(this.accountingPeriodsUserPermissionButton_MouseEnter);
			// 
			// currenciesButton
			// 
			this.currenciesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.currenciesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.currenciesButton.Image = ((System.Drawing.Image)(resources.GetObject("currenciesButton.Image")));
			this.currenciesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.currenciesButton.Location = new System.Drawing.Point(23, 173);
			this.currenciesButton.Name = "currenciesButton";
			this.currenciesButton.Padding = new System.Windows.Forms.Padding(5);
			this.currenciesButton.Size = new System.Drawing.Size(262, 34);
			this.currenciesButton.TabIndex = 5;
			this.currenciesButton.TabStop = true;
			this.currenciesButton.Text = "Currencies and Exchange Rates";
			this.currenciesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.currenciesButton.Click += new System.EventHandler(this.currenciesButton_Click);
			this.currenciesButton.MouseEnter += new System.EventHandler(this.currenciesButton_MouseEnter);
			// 
			// vatButton
			// 
			this.vatButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.vatButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vatButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.vatButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.vatButton.Location = new System.Drawing.Point(23, 213);
			this.vatButton.Name = "vatButton";
			this.vatButton.Padding = new System.Windows.Forms.Padding(5);
			this.vatButton.Size = new System.Drawing.Size(262, 34);
			this.vatButton.TabIndex = 6;
			this.vatButton.TabStop = true;
			this.vatButton.Text = "VAT Rates";
			this.vatButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.vatButton.Click += new System.EventHandler(this.vatButton_Click);
			this.vatButton.MouseEnter += new System.EventHandler(this.vatButton_MouseEnter);
			// 
			// analysisCodesButton
			// 
			this.analysisCodesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.analysisCodesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.analysisCodesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.analysisCodesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.analysisCodesButton.Location = new System.Drawing.Point(23, 253);
			this.analysisCodesButton.Name = "analysisCodesButton";
			this.analysisCodesButton.Padding = new System.Windows.Forms.Padding(5);
			this.analysisCodesButton.Size = new System.Drawing.Size(262, 34);
			this.analysisCodesButton.TabIndex = 7;
			this.analysisCodesButton.TabStop = true;
			this.analysisCodesButton.Text = "Analysis Codes";
			this.analysisCodesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.analysisCodesButton.Click += new System.EventHandler(this.analysisCodesButton_Click);
			this.analysisCodesButton.MouseEnter += new System.EventHandler(this.analysisCodesButton_MouseEnter);
			// 
			// nominalAccountsLabel
			// 
			this.nominalAccountsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nominalAccountsLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nominalAccountsLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.nominalAccountsLabel.Location = new System.Drawing.Point(23, 20);
			this.nominalAccountsLabel.Name = "nominalAccountsLabel";
			this.nominalAccountsLabel.Size = new System.Drawing.Size(262, 30);
			this.nominalAccountsLabel.TabIndex = 4;
			this.nominalAccountsLabel.Text = "Cash Book / Nominal Accounts";
			this.nominalAccountsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// accountSettingsButton
			// 
			this.accountSettingsButton.BackColor = System.Drawing.Color.Transparent;
			this.accountSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.accountSettingsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.accountSettingsButton.Image = ((System.Drawing.Image)(resources.GetObject("accountSettingsButton.Image")));
			this.accountSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accountSettingsButton.Location = new System.Drawing.Point(23, 53);
			this.accountSettingsButton.Name = "accountSettingsButton";
			this.accountSettingsButton.Padding = new System.Windows.Forms.Padding(5);
			this.accountSettingsButton.Size = new System.Drawing.Size(262, 34);
			this.accountSettingsButton.TabIndex = 23;
			this.accountSettingsButton.TabStop = true;
			this.accountSettingsButton.Text = "Nominal Account Settings";
			this.accountSettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accountSettingsButton.Click += new System.EventHandler(this.accountSettingsButton_Click);
			this.accountSettingsButton.MouseEnter += new System.EventHandler(this.accountSettingsButton_MouseEnter);
			// 
			// financialStatementLayoutsButton
			// 
			this.financialStatementLayoutsButton.BackColor = System.Drawing.Color.Transparent;
			this.financialStatementLayoutsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.financialStatementLayoutsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.financialStatementLayoutsButton.Image = ((System.Drawing.Image)(resources.GetObject("financialStatementLayoutsButton.Image")));
			this.financialStatementLayoutsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.financialStatementLayoutsButton.Location = new System.Drawing.Point(23, 93);
			this.financialStatementLayoutsButton.Name = "financialStatementLayoutsButton";
			this.financialStatementLayoutsButton.Padding = new System.Windows.Forms.Padding(5);
			this.financialStatementLayoutsButton.Size = new System.Drawing.Size(262, 34);
			this.financialStatementLayoutsButton.TabIndex = 31;
			this.financialStatementLayoutsButton.TabStop = true;
			this.financialStatementLayoutsButton.Text = "Financial Statement Layouts";
			this.financialStatementLayoutsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.financialStatementLayoutsButton.Click += new System.EventHandler(this.financialStatementLayoutsButton_Click);
			this.financialStatementLayoutsButton.MouseEnter += new System.EventHandler(this.financialStatementLayoutsButton_MouseEnter);
			// 
			// defaultNominalAccountsButton
			// 
			this.defaultNominalAccountsButton.BackColor = System.Drawing.Color.Transparent;
			this.defaultNominalAccountsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.defaultNominalAccountsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.defaultNominalAccountsButton.Image = ((System.Drawing.Image)(resources.GetObject("defaultNominalAccountsButton.Image")));
			this.defaultNominalAccountsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.defaultNominalAccountsButton.Location = new System.Drawing.Point(23, 133);
			this.defaultNominalAccountsButton.Name = "defaultNominalAccountsButton";
			this.defaultNominalAccountsButton.Padding = new System.Windows.Forms.Padding(5);
			this.defaultNominalAccountsButton.Size = new System.Drawing.Size(262, 34);
			this.defaultNominalAccountsButton.TabIndex = 30;
			this.defaultNominalAccountsButton.TabStop = true;
			this.defaultNominalAccountsButton.Text = "Default Nominal Accounts";
			this.defaultNominalAccountsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.defaultNominalAccountsButton.Click += new System.EventHandler(this.defaultNominalAccountsButton_Click);
			this.defaultNominalAccountsButton.MouseEnter += new System.EventHandler(this.defaultNominalAccountsButton_MouseEnter);
			// 
			// productsAndOrdersLabel
			// 
			this.productsAndOrdersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.productsAndOrdersLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.productsAndOrdersLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.productsAndOrdersLabel.Location = new System.Drawing.Point(23, 20);
			this.productsAndOrdersLabel.Name = "productsAndOrdersLabel";
			this.productsAndOrdersLabel.Size = new System.Drawing.Size(262, 30);
			this.productsAndOrdersLabel.TabIndex = 3;
			this.productsAndOrdersLabel.Text = "Stock and Orders";
			this.productsAndOrdersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// salesOrdersInvoicingButton
			// 
			this.salesOrdersInvoicingButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.salesOrdersInvoicingButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.salesOrdersInvoicingButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.salesOrdersInvoicingButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.salesOrdersInvoicingButton.Location = new System.Drawing.Point(23, 53);
			this.salesOrdersInvoicingButton.Name = "salesOrdersInvoicingButton";
			this.salesOrdersInvoicingButton.Padding = new System.Windows.Forms.Padding(5);
			this.salesOrdersInvoicingButton.Size = new System.Drawing.Size(262, 34);
			this.salesOrdersInvoicingButton.TabIndex = 13;
			this.salesOrdersInvoicingButton.TabStop = true;
			this.salesOrdersInvoicingButton.Text = "Sales Order Settings";
			this.salesOrdersInvoicingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.salesOrdersInvoicingButton.Click += new System.EventHandler(this.salesOrdersInvoicingButton_Click);
			this.salesOrdersInvoicingButton.MouseEnter += new System.EventHandler(this.salesOrdersInvoicingButton_MouseEnter);
			// 
			// invoiceSettingsButton
			// 
			this.invoiceSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.invoiceSettingsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.invoiceSettingsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.invoiceSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.invoiceSettingsButton.Location = new System.Drawing.Point(23, 53);
			this.invoiceSettingsButton.Name = "invoiceSettingsButton";
			this.invoiceSettingsButton.Padding = new System.Windows.Forms.Padding(5);
			this.invoiceSettingsButton.Size = new System.Drawing.Size(262, 34);
			this.invoiceSettingsButton.TabIndex = 13;
			this.invoiceSettingsButton.TabStop = true;
			this.invoiceSettingsButton.Text = "Invoice Settings";
			this.invoiceSettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.invoiceSettingsButton.Click += new System.EventHandler(this.invoiceSettingsButton_Click);
			this.invoiceSettingsButton.MouseEnter += new System.EventHandler(this.invoiceSettingsButton_MouseEnter);
			// 
			// UserPermissionsButton
			// 
			this.UserPermissionsButton.BackColor = System.Drawing.Color.Transparent;
			this.UserPermissionsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UserPermissionsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UserPermissionsButton.Image = ((System.Drawing.Image)(resources.GetObject("UserPermissionsButton.Image")));
			this.UserPermissionsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UserPermissionsButton.Location = new System.Drawing.Point(23, 93);
			this.UserPermissionsButton.Name = "UserPermissionsButton";
			this.UserPermissionsButton.Padding = new System.Windows.Forms.Padding(5);
			this.UserPermissionsButton.Size = new System.Drawing.Size(262, 34);
			this.UserPermissionsButton.TabIndex = 12;
			this.UserPermissionsButton.TabStop = true;
			this.UserPermissionsButton.Text = "Sales Order User Permissions";
			this.UserPermissionsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UserPermissionsButton.Click += new System.EventHandler(this.UserPermissionsButton_Click);
			this.UserPermissionsButton.MouseEnter += new System.EventHandler(this.UserPermissionsButton_MouseEnter);
			// 
			// invoicingUserPermissionsButton
			// 
			this.invoicingUserPermissionsButton.BackColor = System.Drawing.Color.Transparent;
			this.invoicingUserPermissionsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.invoicingUserPermissionsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.invoicingUserPermissionsButton.Image = ((System.Drawing.Image)(resources.GetObject("invoicingUserPermissionsButton.Image")));
			this.invoicingUserPermissionsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.invoicingUserPermissionsButton.Location = new System.Drawing.Point(23, 93);
			this.invoicingUserPermissionsButton.Name = "invoicingUserPermissionsButton";
			this.invoicingUserPermissionsButton.Padding = new System.Windows.Forms.Padding(5);
			this.invoicingUserPermissionsButton.Size = new System.Drawing.Size(262, 34);
			this.invoicingUserPermissionsButton.TabIndex = 12;
			this.invoicingUserPermissionsButton.TabStop = true;
			this.invoicingUserPermissionsButton.Text = "Invoicing User Permissions";
			this.invoicingUserPermissionsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.invoicingUserPermissionsButton.Click += new System.EventHandler(this.invoicingUserPermissionsButton_Click);
			this.invoicingUserPermissionsButton.MouseEnter += new System.EventHandler(this.invoicingUserPermissionsButton_MouseEnter);
			// 
			// purchaseOrdersButton
			// 
			this.purchaseOrdersButton.BackColor = System.Drawing.Color.Transparent;
			this.purchaseOrdersButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.purchaseOrdersButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.purchaseOrdersButton.Image = ((System.Drawing.Image)(resources.GetObject("purchaseOrdersButton.Image")));
			this.purchaseOrdersButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.purchaseOrdersButton.Location = new System.Drawing.Point(23, 133);
			this.purchaseOrdersButton.Name = "purchaseOrdersButton";
			this.purchaseOrdersButton.Padding = new System.Windows.Forms.Padding(5);
			this.purchaseOrdersButton.Size = new System.Drawing.Size(262, 34);
			this.purchaseOrdersButton.TabIndex = 14;
			this.purchaseOrdersButton.TabStop = true;
			this.purchaseOrdersButton.Text = "Purchase Order Settings";
			this.purchaseOrdersButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.purchaseOrdersButton.Click += new System.EventHandler(this.purchaseOrdersButton_Click);
			this.purchaseOrdersButton.MouseEnter += new System.EventHandler(this.purchaseOrdersButton_MouseEnter);
			// 
			// productsStockButton
			// 
			this.productsStockButton.BackColor = System.Drawing.Color.Transparent;
			this.productsStockButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.productsStockButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.productsStockButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.productsStockButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.productsStockButton.Location = new System.Drawing.Point(23, 173);
			this.productsStockButton.Name = "productsStockButton";
			this.productsStockButton.Padding = new System.Windows.Forms.Padding(5);
			this.productsStockButton.Size = new System.Drawing.Size(262, 34);
			this.productsStockButton.TabIndex = 15;
			this.productsStockButton.TabStop = true;
			this.productsStockButton.Text = "Stock Settings";
			this.productsStockButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.productsStockButton.Click += new System.EventHandler(this.productsStockButton_Click);
			this.productsStockButton.MouseEnter += new System.EventHandler(this.productsStockButton_MouseEnter);
			// 
			// productGroupsButton
			// 
			this.productGroupsButton.BackColor = System.Drawing.Color.Transparent;
			this.productGroupsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.productGroupsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.productGroupsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.productGroupsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.productGroupsButton.Location = new System.Drawing.Point(23, 213);
			this.productGroupsButton.Name = "productGroupsButton";
			this.productGroupsButton.Padding = new System.Windows.Forms.Padding(5);
			this.productGroupsButton.Size = new System.Drawing.Size(262, 34);
			this.productGroupsButton.TabIndex = 6;
			this.productGroupsButton.TabStop = true;
			this.productGroupsButton.Text = "Product Groups";
			this.productGroupsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.productGroupsButton.Click += new System.EventHandler(this.productGroupsButton_Click);
			this.productGroupsButton.MouseEnter += new System.EventHandler(this.productGroupsButton_MouseEnter);
			// 
			// generalSettingsLabel
			// 
			this.generalSettingsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.generalSettingsLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.generalSettingsLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.generalSettingsLabel.Location = new System.Drawing.Point(23, 20);
			this.generalSettingsLabel.Name = "generalSettingsLabel";
			this.generalSettingsLabel.Size = new System.Drawing.Size(262, 30);
			this.generalSettingsLabel.TabIndex = 4;
			this.generalSettingsLabel.Text = "General Settings";
			this.generalSettingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// usersButton
			// 
			this.usersButton.BackColor = System.Drawing.Color.Transparent;
			this.usersButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.usersButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.usersButton.Image = ((System.Drawing.Image)(resources.GetObject("usersButton.Image")));
			this.usersButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.usersButton.Location = new System.Drawing.Point(23, 93);
			this.usersButton.Name = "usersButton";
			this.usersButton.Padding = new System.Windows.Forms.Padding(5);
			this.usersButton.Size = new System.Drawing.Size(262, 34);
			this.usersButton.TabIndex = 32;
			this.usersButton.TabStop = true;
			this.usersButton.Text = "Users";
			this.usersButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.usersButton.Click += new System.EventHandler(this.usersButton_Click);
			this.usersButton.MouseEnter += new System.EventHandler(this.usersButton_MouseEnter);
			// 
			// sagePayButton
			// 
			this.sagePayButton.BackColor = System.Drawing.Color.Transparent;
			this.sagePayButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sagePayButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sagePayButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.sagePayButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.sagePayButton.Location = new System.Drawing.Point(23, 133);
			this.sagePayButton.Name = "sagePayButton";
			this.sagePayButton.Padding = new System.Windows.Forms.Padding(5);
			this.sagePayButton.Size = new System.Drawing.Size(262, 34);
			this.sagePayButton.TabIndex = 33;
			this.sagePayButton.TabStop = true;
			this.sagePayButton.Text = "Online Card Provider";
			this.sagePayButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.sagePayButton.Click += new System.EventHandler(this.sagePayButton_Click);
			this.sagePayButton.MouseEnter += new System.EventHandler(this.sagePayButton_MouseEnter);
			// 
			// openingBalancesLabel
			// 
			this.openingBalancesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.openingBalancesLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.openingBalancesLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.openingBalancesLabel.Location = new System.Drawing.Point(23, 20);
			this.openingBalancesLabel.Name = "openingBalancesLabel";
			this.openingBalancesLabel.Size = new System.Drawing.Size(262, 30);
			this.openingBalancesLabel.TabIndex = 4;
			this.openingBalancesLabel.Text = "Opening Balances";
			this.openingBalancesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// openingBalancesCustomerAccountsButton
			// 
			this.openingBalancesCustomerAccountsButton.BackColor = System.Drawing.Color.Transparent;
			this.openingBalancesCustomerAccountsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.openingBalancesCustomerAccountsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.openingBalancesCustomerAccountsButton.Image = ((System.Drawing.Image)(resources.GetObject("openingBalancesCustomerAccountsButton.Image")));
			this.openingBalancesCustomerAccountsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesCustomerAccountsButton.Location = new System.Drawing.Point(23, 93);
			this.openingBalancesCustomerAccountsButton.Name = "openingBalancesCustomerAccountsButton";
			this.openingBalancesCustomerAccountsButton.Padding = new System.Windows.Forms.Padding(5);
			this.openingBalancesCustomerAccountsButton.Size = new System.Drawing.Size(262, 34);
			this.openingBalancesCustomerAccountsButton.TabIndex = 18;
			this.openingBalancesCustomerAccountsButton.TabStop = true;
			this.openingBalancesCustomerAccountsButton.Text = "Customer Accounts";
			this.openingBalancesCustomerAccountsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesCustomerAccountsButton.Click += new System.EventHandler(this.openingBalancesCustomerAccountsButton_Click);
			this.openingBalancesCustomerAccountsButton.MouseEnter += new System.EventHandler(this.openingBalancesCustomerAccountsButton_MouseEnter);
			// 
			// openingBalancesSupplierAccountsButton
			// 
			this.openingBalancesSupplierAccountsButton.BackColor = System.Drawing.Color.Transparent;
			this.openingBalancesSupplierAccountsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.openingBalancesSupplierAccountsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.openingBalancesSupplierAccountsButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.openingBalancesSupplierAccountsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesSupplierAccountsButton.Location = new System.Drawing.Point(23, 133);
			this.openingBalancesSupplierAccountsButton.Name = "openingBalancesSupplierAccountsButton";
			this.openingBalancesSupplierAccountsButton.Padding = new System.Windows.Forms.Padding(5);
			this.openingBalancesSupplierAccountsButton.Size = new System.Drawing.Size(262, 34);
			this.openingBalancesSupplierAccountsButton.TabIndex = 19;
			this.openingBalancesSupplierAccountsButton.TabStop = true;
			this.openingBalancesSupplierAccountsButton.Text = "Supplier Accounts";
			this.openingBalancesSupplierAccountsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesSupplierAccountsButton.Click += new System.EventHandler(this.openingBalancesSupplierAccountsButton_Click);
			this.openingBalancesSupplierAccountsButton.MouseEnter += new System.EventHandler(this.openingBalancesSupplierAccountsButton_MouseEnter);
			// 
			// openingBalancesProductsButton
			// 
			this.openingBalancesProductsButton.BackColor = System.Drawing.Color.Transparent;
			this.openingBalancesProductsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.openingBalancesProductsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.openingBalancesProductsButton.Image = ((System.Drawing.Image)(resources.GetObject("openingBalancesProductsButton.Image")));
			this.openingBalancesProductsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesProductsButton.Location = new System.Drawing.Point(23, 173);
			this.openingBalancesProductsButton.Name = "openingBalancesProductsButton";
			this.openingBalancesProductsButton.Padding = new System.Windows.Forms.Padding(5);
			this.openingBalancesProductsButton.Size = new System.Drawing.Size(262, 34);
			this.openingBalancesProductsButton.TabIndex = 20;
			this.openingBalancesProductsButton.TabStop = true;
			this.openingBalancesProductsButton.Text = "Stock";
			this.openingBalancesProductsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.openingBalancesProductsButton.Click += new System.EventHandler(this.openingBalancesProductsButton_Click);
			this.openingBalancesProductsButton.MouseEnter += new System.EventHandler(this.openingBalancesProductsButton_MouseEnter);
			// 
			// customersAndSuppliersLabel
			// 
			this.customersAndSuppliersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customersAndSuppliersLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customersAndSuppliersLabel.ForeColor = System.Drawing.Color.ForestGreen;
			this.customersAndSuppliersLabel.Location = new System.Drawing.Point(23, 20);
			this.customersAndSuppliersLabel.Name = "customersAndSuppliersLabel";
			this.customersAndSuppliersLabel.Size = new System.Drawing.Size(262, 30);
			this.customersAndSuppliersLabel.TabIndex = 4;
			this.customersAndSuppliersLabel.Text = "Customers and Suppliers";
			this.customersAndSuppliersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customerSettingsAndDefaultsButton
			// 
			this.customerSettingsAndDefaultsButton.BackColor = System.Drawing.Color.Transparent;
			this.customerSettingsAndDefaultsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.customerSettingsAndDefaultsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customerSettingsAndDefaultsButton.Image = ((System.Drawing.Image)(resources.GetObject("customerSettingsAndDefaultsButton.Image")));
			this.customerSettingsAndDefaultsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.customerSettingsAndDefaultsButton.Location = new System.Drawing.Point(23, 53);
			this.customerSettingsAndDefaultsButton.Name = "customerSettingsAndDefaultsButton";
			this.customerSettingsAndDefaultsButton.Padding = new System.Windows.Forms.Padding(5);
			this.customerSettingsAndDefaultsButton.Size = new System.Drawing.Size(262, 34);
			this.customerSettingsAndDefaultsButton.TabIndex = 34;
			this.customerSettingsAndDefaultsButton.TabStop = true;
			this.customerSettingsAndDefaultsButton.Text = "Customer Settings and Defaults";
			this.customerSettingsAndDefaultsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.customerSettingsAndDefaultsButton.Click += new System.EventHandler(this.customerSettingsAndDefaultsButton_Click);
			this.customerSettingsAndDefaultsButton.MouseEnter += new System.EventHandler(this.customerSettingsAndDefaultsButton_MouseEnter);
			// 
			// supplierSettingsAndDefaultsButton
			// 
			this.supplierSettingsAndDefaultsButton.BackColor = System.Drawing.Color.Transparent;
			this.supplierSettingsAndDefaultsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.supplierSettingsAndDefaultsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.supplierSettingsAndDefaultsButton.Image = ((System.Drawing.Image)(resources.GetObject("supplierSettingsAndDefaultsButton.Image")));
			this.supplierSettingsAndDefaultsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.supplierSettingsAndDefaultsButton.Location = new System.Drawing.Point(23, 93);
			this.supplierSettingsAndDefaultsButton.Name = "supplierSettingsAndDefaultsButton";
			this.supplierSettingsAndDefaultsButton.Padding = new System.Windows.Forms.Padding(5);
			this.supplierSettingsAndDefaultsButton.Size = new System.Drawing.Size(262, 34);
			this.supplierSettingsAndDefaultsButton.TabIndex = 36;
			this.supplierSettingsAndDefaultsButton.TabStop = true;
			this.supplierSettingsAndDefaultsButton.Text = "Supplier Settings and Defaults";
			this.supplierSettingsAndDefaultsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.supplierSettingsAndDefaultsButton.Click += new System.EventHandler(this.supplierSettingsAndDefaultsButton_Click);
			this.supplierSettingsAndDefaultsButton.MouseEnter += new System.EventHandler(this.supplierSettingsAndDefaultsButton_MouseEnter);
			// 
			// cashbookSettingsButton
			// 
			this.cashbookSettingsButton.BackColor = System.Drawing.Color.Transparent;
			this.cashbookSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cashbookSettingsButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cashbookSettingsButton.Image = ((System.Drawing.Image)(resources.GetObject("cashbookSettingsButton.Image")));
			this.cashbookSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cashbookSettingsButton.Location = new System.Drawing.Point(23, 133);
			this.cashbookSettingsButton.Name = "cashbookSettingsButton";
			this.cashbookSettingsButton.Padding = new System.Windows.Forms.Padding(5);
			this.cashbookSettingsButton.Size = new System.Drawing.Size(262, 34);
			this.cashbookSettingsButton.TabIndex = 22;
			this.cashbookSettingsButton.TabStop = true;
			this.cashbookSettingsButton.Text = "Cash Book Settings";
			this.cashbookSettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cashbookSettingsButton.Click += new System.EventHandler(this.cashbookSettingsButton_Click);
			this.cashbookSettingsButton.MouseEnter += new System.EventHandler(this.cashbookSettingsButton_MouseEnter);
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.Transparent;
			this.topPanel.Controls.Add(this.tooltipLabel);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Padding = new System.Windows.Forms.Padding(25, 22, 10, 5);
			this.topPanel.Size = new System.Drawing.Size(1858, 67);
			this.topPanel.TabIndex = 0;
			// 
			// tooltipLabel
			// 
			this.tooltipLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tooltipLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tooltipLabel.Location = new System.Drawing.Point(43, 22);
			this.tooltipLabel.Name = "tooltipLabel";
			this.tooltipLabel.Padding = new System.Windows.Forms.Padding(5);
			this.tooltipLabel.Size = new System.Drawing.Size(1167, 40);
			this.tooltipLabel.TabIndex = 0;
			this.tooltipLabel.Text = "Hover over a label for a description of that option";
			this.tooltipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// settingsTableLayoutPanel
			// 
			this.settingsTableLayoutPanel.ColumnCount = 3;
			this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.settingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.settingsTableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
			this.settingsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.settingsTableLayoutPanel.Name = "settingsTableLayoutPanel";
			this.settingsTableLayoutPanel.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
			this.settingsTableLayoutPanel.RowCount = 2;
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.settingsTableLayoutPanel.Size = new System.Drawing.Size(1150, 860);
			this.settingsTableLayoutPanel.TabIndex = 1;
			this.settingsTableLayoutPanel.Resize += new System.EventHandler(this.settingsTableLayoutPanel_Resize);
			// 
			// panelBody
			// 
			this.panelBody.Controls.Add(this.settingsTableLayoutPanel);
			this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBody.Location = new System.Drawing.Point(0, 67);
			this.panelBody.Name = "panelBody";
			this.panelBody.Size = new System.Drawing.Size(1858, 860);
			this.panelBody.TabIndex = 2;
			// 
			// cashBookOpeningBalanceMenu
			// 
			this.cashBookOpeningBalanceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createBankAccountToolStripMenuItem,
			this.openingBalanceToolStripMenuItem,
			this.reconciledOpeningBalanceToolStripMenuItem});
			this.cashBookOpeningBalanceMenu.Name = "cashBookOpeningBalanceMenu";
			this.cashBookOpeningBalanceMenu.Size = new System.Drawing.Size(226, 70);
			// 
			// createBankAccountToolStripMenuItem
			// 
			this.createBankAccountToolStripMenuItem.Name = "createBankAccountToolStripMenuItem";
			this.createBankAccountToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.createBankAccountToolStripMenuItem.Text = "Create &Bank Account";
			this.createBankAccountToolStripMenuItem.Click += new System.EventHandler(this.createBankAccountToolStripMenuItem_Click);
			// 
			// openingBalanceToolStripMenuItem
			// 
			this.openingBalanceToolStripMenuItem.Name = "openingBalanceToolStripMenuItem";
			this.openingBalanceToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.openingBalanceToolStripMenuItem.Text = "&Opening Balance";
			this.openingBalanceToolStripMenuItem.Click += new System.EventHandler(this.openingBalanceToolStripMenuItem_Click);
			// 
			// reconciledOpeningBalanceToolStripMenuItem
			// 
			this.reconciledOpeningBalanceToolStripMenuItem.Name = "reconciledOpeningBalanceToolStripMenuItem";
			this.reconciledOpeningBalanceToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.reconciledOpeningBalanceToolStripMenuItem.Text = "&Reconciled Opening Balance";
			this.reconciledOpeningBalanceToolStripMenuItem.Click += new System.EventHandler(this.reconciledOpeningBalanceToolStripMenuItem_Click);
			// 
			// salesLedgerOpeningBalanceMenu
			// 
			this.salesLedgerOpeningBalanceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createCustomerToolStripMenuItem,
			this.salesInvoiceOpeningBalanceToolStripMenuItem,
			this.salesCreditNoteOpeningBalanceToolStripMenuItem});
			this.salesLedgerOpeningBalanceMenu.Name = "salesLedgerOpeningBalanceMenu";
			this.salesLedgerOpeningBalanceMenu.Size = new System.Drawing.Size(258, 70);
			// 
			// createCustomerToolStripMenuItem
			// 
			this.createCustomerToolStripMenuItem.Name = "createCustomerToolStripMenuItem";
			this.createCustomerToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
			this.createCustomerToolStripMenuItem.Text = "Create C&ustomer";
			this.createCustomerToolStripMenuItem.Click += new System.EventHandler(this.createCustomerToolStripMenuItem_Click);
			// 
			// salesInvoiceOpeningBalanceToolStripMenuItem
			// 
			this.salesInvoiceOpeningBalanceToolStripMenuItem.Name = "salesInvoiceOpeningBalanceToolStripMenuItem";
			this.salesInvoiceOpeningBalanceToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
			this.salesInvoiceOpeningBalanceToolStripMenuItem.Text = "Sales &Invoice Opening Balance";
			this.salesInvoiceOpeningBalanceToolStripMenuItem.Click += new System.EventHandler(this.salesInvoiceOpeningBalanceToolStripMenuItem_Click);
			// 
			// salesCreditNoteOpeningBalanceToolStripMenuItem
			// 
			this.salesCreditNoteOpeningBalanceToolStripMenuItem.Name = "salesCreditNoteOpeningBalanceToolStripMenuItem";
			this.salesCreditNoteOpeningBalanceToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
			this.salesCreditNoteOpeningBalanceToolStripMenuItem.Text = "Sales &Credit Note Opening Balance";
			this.salesCreditNoteOpeningBalanceToolStripMenuItem.Click += new System.EventHandler(this.salesCreditNoteOpeningBalanceToolStripMenuItem_Click);
			// 
			// purchaseLedgerOpeningBalanceMenu
			// 
			this.purchaseLedgerOpeningBalanceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createSupplierToolStripMenuItem,
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem,
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem});
			this.purchaseLedgerOpeningBalanceMenu.Name = "purchaseLedgerOpeningBalanceMenu";
			this.purchaseLedgerOpeningBalanceMenu.Size = new System.Drawing.Size(280, 70);
			// 
			// createSupplierToolStripMenuItem
			// 
			this.createSupplierToolStripMenuItem.Name = "createSupplierToolStripMenuItem";
			this.createSupplierToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.createSupplierToolStripMenuItem.Text = "Create S&upplier";
			this.createSupplierToolStripMenuItem.Click += new System.EventHandler(this.createSupplierToolStripMenuItem_Click);
			// 
			// purchaseInvoiceOpeningBalanceToolStripMenuItem
			// 
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem.Name = "purchaseInvoiceOpeningBalanceToolStripMenuItem";
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem.Text = "Purchase &Invoice Opening Balance";
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem.Click += new System.EventHandler(this.purchaseInvoiceOpeningBalanceToolStripMenuItem_Click);
			// 
			// purchaseCreditNoteOpeningBalanceToolStripMenuItem
			// 
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem.Name = "purchaseCreditNoteOpeningBalanceToolStripMenuItem";
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem.Text = "Purchase &Credit Note Opening Balance";
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem.Click += new System.EventHandler(this.purchaseCreditNoteOpeningBalanceToolStripMenuItem_Click);
			// 
			// stockOpeningBalanceMenu
			// 
			this.stockOpeningBalanceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createStockItemToolStripMenuItem,
			this.openingBalancesAtLocationsToolStripMenuItem,
			this.importOpeningBalancesToolStripMenuItem});
			this.stockOpeningBalanceMenu.Name = "stockOpeningBalanceMenu";
			this.stockOpeningBalanceMenu.Size = new System.Drawing.Size(237, 70);
			// 
			// createStockItemToolStripMenuItem
			// 
			this.createStockItemToolStripMenuItem.Name = "createStockItemToolStripMenuItem";
			this.createStockItemToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.createStockItemToolStripMenuItem.Text = "Create &Stock Item";
			this.createStockItemToolStripMenuItem.Click += new System.EventHandler(this.createStockItemToolStripMenuItem_Click);
			// 
			// openingBalancesAtLocationsToolStripMenuItem
			// 
			this.openingBalancesAtLocationsToolStripMenuItem.Name = "openingBalancesAtLocationsToolStripMenuItem";
			this.openingBalancesAtLocationsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.openingBalancesAtLocationsToolStripMenuItem.Text = "&Opening Balances at Locations";
			this.openingBalancesAtLocationsToolStripMenuItem.Click += new System.EventHandler(this.openingBalancesAtLocationsToolStripMenuItem_Click);
			// 
			// importOpeningBalancesToolStripMenuItem
			// 
			this.importOpeningBalancesToolStripMenuItem.Name = "importOpeningBalancesToolStripMenuItem";
			this.importOpeningBalancesToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.importOpeningBalancesToolStripMenuItem.Text = "&Import Opening Balances";
			this.importOpeningBalancesToolStripMenuItem.Click += new System.EventHandler(this.importOpeningBalancesToolStripMenuItem_Click);
			// 
			// remittanceMessagesButton
			// 
			this.remittanceMessagesButton.BackColor = System.Drawing.Color.Transparent;
			this.remittanceMessagesButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.remittanceMessagesButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.remittanceMessagesButton.Image = global::StandardDesktop.Properties.Resources.Form;
			this.remittanceMessagesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.remittanceMessagesButton.Location = new System.Drawing.Point(23, 213);
			this.remittanceMessagesButton.Name = "remittanceMessagesButton";
			this.remittanceMessagesButton.Padding = new System.Windows.Forms.Padding(5);
			this.remittanceMessagesButton.Size = new System.Drawing.Size(262, 34);
			this.remittanceMessagesButton.TabIndex = 37;
			this.remittanceMessagesButton.TabStop = true;
			this.remittanceMessagesButton.Text = "Remittance Messages";
			this.remittanceMessagesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.remittanceMessagesButton.Click += new System.EventHandler(this.remittanceMessagesButton_Click);
			this.remittanceMessagesButton.MouseEnter += new System.EventHandler(this.remittanceMessagesButton_MouseEnter);
			// 
			// SettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1858, 927);
			this.ControlBox = false;
			this.Controls.Add(this.panelBody);
			this.Controls.Add(this.topPanel);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.Text = "SettingsForm";
			this.Shown += new System.EventHandler(this.SettingsForm_Shown);
			this.topPanel.ResumeLayout(false);
			this.panelBody.ResumeLayout(false);
			this.cashBookOpeningBalanceMenu.ResumeLayout(false);
			this.salesLedgerOpeningBalanceMenu.ResumeLayout(false);
			this.purchaseLedgerOpeningBalanceMenu.ResumeLayout(false);
			this.stockOpeningBalanceMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.LinkLabel companyDetailsButton;
		private System.Windows.Forms.LinkLabel accountingPeriodsButton;
		private System.Windows.Forms.LinkLabel accountSettingsButton;
		private System.Windows.Forms.LinkLabel financialStatementLayoutsButton;
		private System.Windows.Forms.Label tooltipLabel;
		private System.Windows.Forms.Label organisationLabel;
		private System.Windows.Forms.Label nominalAccountsLabel;
		private System.Windows.Forms.LinkLabel accountingPeriodsUserPermissionButton;
		private System.Windows.Forms.LinkLabel currenciesButton;
		private System.Windows.Forms.LinkLabel vatButton;
		private System.Windows.Forms.LinkLabel analysisCodesButton;
		private System.Windows.Forms.Label productsAndOrdersLabel;
		private System.Windows.Forms.LinkLabel salesOrdersInvoicingButton;
		private System.Windows.Forms.LinkLabel invoiceSettingsButton;
		private System.Windows.Forms.LinkLabel UserPermissionsButton;
		private System.Windows.Forms.LinkLabel invoicingUserPermissionsButton;
		private System.Windows.Forms.LinkLabel purchaseOrdersButton;
		private System.Windows.Forms.LinkLabel productsStockButton;
		private System.Windows.Forms.LinkLabel productGroupsButton;
		private System.Windows.Forms.Label generalSettingsLabel;
		private System.Windows.Forms.LinkLabel usersButton;
		private System.Windows.Forms.LinkLabel sagePayButton;
		private System.Windows.Forms.Label openingBalancesLabel;
		private System.Windows.Forms.LinkLabel openingBalancesCustomerAccountsButton;
		private System.Windows.Forms.LinkLabel openingBalancesSupplierAccountsButton;
		private System.Windows.Forms.LinkLabel openingBalancesProductsButton;
		private System.Windows.Forms.Label customersAndSuppliersLabel;
		private System.Windows.Forms.LinkLabel customerSettingsAndDefaultsButton;
		private System.Windows.Forms.LinkLabel supplierSettingsAndDefaultsButton;
		private System.Windows.Forms.LinkLabel cashbookSettingsButton;
		private System.Windows.Forms.LinkLabel defaultNominalAccountsButton;
		private System.Windows.Forms.LinkLabel countryCodesButton;
		private System.Windows.Forms.LinkLabel transactionAnalysisCodesButton;
		private System.Windows.Forms.LinkLabel merchantAccountSettingsButton;
		private System.Windows.Forms.LinkLabel creditInformationButton;
		private System.Windows.Forms.LinkLabel costCentreNamesButton;
		private System.Windows.Forms.LinkLabel departmentNamesButton;
		private System.Windows.Forms.LinkLabel reportCategoriesButton;
		private System.Windows.Forms.LinkLabel amendReportCategoriesButton;
		private System.Windows.Forms.LinkLabel openingBalancesCashbookButton;
		private System.Windows.Forms.LinkLabel factorHousesButton;
		private System.Windows.Forms.TableLayoutPanel settingsTableLayoutPanel;
		private System.Windows.Forms.LinkLabel locationsButton;
		private System.Windows.Forms.Panel panelBody;
		private System.Windows.Forms.LinkLabel systemSettingsButton;
		private System.Windows.Forms.LinkLabel createNominalAccountsButton;
		private System.Windows.Forms.LinkLabel enterNewNominalAccountButton;
		private System.Windows.Forms.ContextMenuStrip cashBookOpeningBalanceMenu;
		private System.Windows.Forms.ToolStripMenuItem openingBalanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reconciledOpeningBalanceToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip salesLedgerOpeningBalanceMenu;
		private System.Windows.Forms.ToolStripMenuItem salesInvoiceOpeningBalanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem salesCreditNoteOpeningBalanceToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip purchaseLedgerOpeningBalanceMenu;
		private System.Windows.Forms.ContextMenuStrip stockOpeningBalanceMenu;
		private System.Windows.Forms.ToolStripMenuItem purchaseInvoiceOpeningBalanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem purchaseCreditNoteOpeningBalanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openingBalancesAtLocationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importOpeningBalancesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createBankAccountToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createCustomerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createSupplierToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createStockItemToolStripMenuItem;
		private System.Windows.Forms.LinkLabel remittanceMessagesButton;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
