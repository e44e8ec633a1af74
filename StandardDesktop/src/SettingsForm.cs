/*
 * Builds a settings page of link labels that open other windows by type name, showing only the
 * links the current user may launch. The constructor runs the designer setup and applies theme
 * colours. It then builds up to six group tables, each with a heading label and its permitted
 * links, and adds them in a fixed order to the outer three-column table. Link styling runs last
 * because it walks only the tables already placed. A click either launches a form through
 * LaunchForm or drops an opening-balance context menu below the link. Hovering sets a popup hint
 * through the shared ToolTip.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Accounting.Common;
using Sage.Accounting.Common.Forms;
using Sage.Accounting.SystemManager;
using Sage.Common.Controls;
using Sage.Common.UI;
using Sage.MMS;

namespace StandardDesktop
{
	public partial class SettingsForm : ThemedForm
	{
		/// <summary>
		/// Each constant is a fully qualified form type name with two roles. It is the key given to
		/// the permission check while the page is built, and the action given to the desktop when
		/// the matching link or menu item is clicked. For most links one constant drives both, so
		/// changing a string changes both what is checked and what opens.
		/// </summary>
		private const string COMPANY_DETAILS_FORM = "Sage.MMS.SystemManager.CompanyDetailsForm";
		private const string SYSTEM_SETTINGS_FORM = "Sage.MMS.SystemManager.ViewSystemSettingsForm";
		private const string ACCOUNTING_PERIODS_FORM = "Sage.MMS.SystemManager.MaintainAccountingPeriodsForm";
		private const string MAINTAIN_ACCOUNTING_PERIOD_PERMISSION_FORM = "Sage.MMS.SystemManager.MaintainAccountingPeriodUserPermissionsForm";
		private const string MAINTAIN_EXCHANGE_RATES_FORM = "Sage.MMS.SystemManager.MaintainExchangeRatesForm";
		private const string MAINTAIN_TAX_RATES_FORM = "Sage.MMS.SystemManager.MaintainTaxRatesForm";
		private const string MAINTAIN_ANALYSIS_CODES_FORM = "Sage.MMS.SystemManager.MaintainAnalysisCodesAndMappingsForm";
		private const string COUNTRY_CODES_FORM = "Sage.MMS.SystemManager.MaintainCountryCodesForm";
		private const string TRANSACTION_ANALYSIS_CODES_FORM = "Sage.MMS.SystemManager.MaintainTransactionAnalysisCodes";
		private const string CREDIT_INFORMATION_FORM = "Sage.MMS.SystemManager.MaintainCreditInformationForm";
		private const string MERCHANT_ACCOUNT_SETTINGS_FORM = "Sage.MMS.SystemManager.ViewMerchantAccountSettingsForm";
		
		/// <summary>
		/// Cash book and nominal ledger targets, checked and placed by
		/// ConfigureNominalAccountsTableLayoutPanel.
		/// </summary>
		private const string NOMINAL_SETTINGS_FORM = "Sage.MMS.NominalLedger.ViewNominalLedgerSettingsForm";
		private const string MAINTAIN_FINANCIAL_STATEMENT_LAYOUTS_FORM = "Sage.MMS.NominalLedger.MaintainFinancialStatementLayouts";
		private const string MAINTAIN_DEFAULT_NOMINAL_ACCOUNTS_FORM = "Sage.MMS.NominalLedger.MaintainDefaultNominalAccountsForm";
		private const string COST_CENTRE_NAMES_FORM = "Sage.MMS.NominalLedger.MaintainCostCentresForm";
		private const string DEPARTMENT_NAMES_FORM = "Sage.MMS.NominalLedger.MaintainDepartmentsForm";
		private const string REPORT_CATEGORIES_FORM = "Sage.MMS.NominalLedger.MaintainReportCategoriesForm";
		private const string AMEND_REPORT_CATEGORIES_FORM = "Sage.MMS.NominalLedger.AmendNominalReportSettingsForm";
		private const string CREATE_NOMINAL_ACCOUNTS_FORM = "Sage.MMS.NominalLedger.GenerateNominalCostCentreAndDepartmentForm";
		private const string CREATE_NEW_NOMINAL_ACCOUNT_FORM = "Sage.MMS.NominalLedger.EnterNewNominalAccountForm";
		
		/// <summary>
		/// Stock, order and invoicing targets. Of these, the SOP settings and SOP user permission
		/// names are only referred to by click handlers, not by any Configure method.
		/// </summary>
		private const string SOP_SETTINGS_FORM = "Sage.MMS.SOP.ViewSOPSettingsForm";
		private const string USER_PERMISSIONS_FORM = "Sage.MMS.SOP.UserPermissionsForm";
		private const string POP_SETTINGS_FORM = "Sage.MMS.POP.ViewPOPSettingsForm";
		private const string STOCK_SETTINGS_FORM = "Sage.MMS.Stock.ViewStockSettingsForm";
		private const string MAINTAIN_PRODUCT_GROUPS_FORM = "Sage.MMS.Stock.MaintainProductGroupForm";
		private const string MAINTAIN_LOCATIONS_FORM = "Sage.MMS.Stock.WarehouseListForm";
		private const string INVOICE_SETTINGS_FORM = "Sage.MMS.Invoicing.ViewInvoiceSettingsForm";
		private const string INVOICING_USER_PERMISSIONS_FORM = "Sage.MMS.Invoicing.UserPermissionsForm";
		
		/// <summary>
		/// These back context-menu items, not links. Only the balance-entry ones, not the create
		/// ones, feed a visibility check in ConfigureOpeningBalancesTableLayoutPanel.
		/// </summary>
		private const string CB_OPBAL_CREATE_BANK_ACCOUNT_FORM = "Sage.MMS.CashBook.CreateCashBookAccountForm";
		private const string CB_OPBAL_FORM = "Sage.MMS.CashBook.CashBookOpenBalForm";
		private const string CB_RECONCILED_OPBAL_FORM = "Sage.MMS.CashBook.CashBookReconciledOpenBalForm";
		
		private const string SL_OPBAL_CREATE_CUSTOMER_FORM = "Sage.MMS.SalesLedger.EnterNewCustomerAccountForm";
		private const string SL_INV_OPBAL_FORM = "Sage.MMS.SalesLedger.SalesInvoiceOpeningBalanceForm";
		private const string SL_CREDIT_OPBAL_FORM = "Sage.MMS.SalesLedger.SalesCreditNoteOpeningBalanceForm";
		
		private const string PL_OPBAL_CREATE_SUPPLIER_FORM = "Sage.MMS.PurchaseLedger.EnterNewSupplierAccountForm";
		private const string PL_INV_OPBAL_FORM = "Sage.MMS.PurchaseLedger.PurchaseInvoiceOpeningBalanceForm";
		private const string PL_CREDIT_OPBAL_FORM = "Sage.MMS.PurchaseLedger.PurchaseCreditNoteOpeningBalanceForm";
		
		private const string STK_OPBAL_CREATE_STOCKITEM_FORM = "Sage.MMS.Stock.EnterNewItemForm";
		private const string STK_OPBAL_FOR_WAREHOUSE_FORM = "Sage.MMS.Stock.OpeningBalancesForWarehouseForm";
		private const string STK_IMPORT_OPBAL_FORM = "Sage.MMS.Stock.ImportOpeningBalancesForm";
		
		/// <summary>
		/// Customer, supplier and cash book settings targets. The cash book settings name is
		/// checked in the nominal group, not the customers and suppliers group.
		/// </summary>
		private const string VIEW_PURCHASE_LEDGER_SETTINGS_FORM = "Sage.MMS.PurchaseLedger.ViewPurchaseLedgerSettingsForm";
		private const string CASH_BOOK_SETTINGS_FORM = "Sage.MMS.CashBook.ViewCashBookSettingForm";
		private const string FACTOR_HOUSES_FORM = "Sage.MMS.PurchaseLedger.FactorHouseForm";
		private const string REMITTANCE_MESSAGES_FORM = "Sage.MMS.PurchaseLedger.RemittanceMessagesListForm";
		private const string VIEW_SALES_LEDGER_SETTINGS_FORM = "Sage.MMS.SalesLedger.ViewSalesLedgerSettingsForm";
		
		/// <summary>
		/// Written over the designer's label text at the end of the constructor, so this is the
		/// hint text that actually shows.
		/// </summary>
		private const string DEFAULT_TOOLTIP_TEXT = "Hover over a label for a description about the option";
		/// <summary>
		/// Launched by the Users link, which ConfigureGeneralSettingsTableLayoutPanel places
		/// without a permission check against this name.
		/// </summary>
		private const string USER_ACCESS_FORM = "Sage.MMS.ConfigAssist.UserAccessSettingsForm";
		
		public SettingsForm()
		{
			// This must run first, because every later step reads designer-created fields, which
			// are null before this call.
			InitializeComponent();

			// Theme colours are read at run time and overwrite the fixed colours set in the
			// designer, such as the forest green heading text.
			this.InitialiseBackColors();
			// Moves the already coloured heading labels and the permitted links into new group
			// tables, then styles those links.
			this.InitialiseContent();

			//show the default tooltip
			this.tooltipLabel.Text = SettingsForm.DEFAULT_TOOLTIP_TEXT;
		}

		/// <summary>
		/// Paints the page background and the six heading labels from the theme. The group tables
		/// built later set the same page colour on themselves, so this step can run before they
		/// exist.
		/// </summary>
		private void InitialiseBackColors()
		{
			this.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);

			this.topPanel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			this.panelBody.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			this.settingsTableLayoutPanel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);

			// Each heading gets the green panel background and its matching text colour in a pair,
			// so the text stays readable on that background.
			this.customersAndSuppliersLabel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanel);
			this.customersAndSuppliersLabel.ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanelText);

			this.generalSettingsLabel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanel);
			this.generalSettingsLabel.ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanelText);
			
			this.nominalAccountsLabel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanel);
			this.nominalAccountsLabel.ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanelText);
			
			this.openingBalancesLabel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanel);
			this.openingBalancesLabel.ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanelText);
			
			this.organisationLabel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanel);
			this.organisationLabel.ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanelText);
			
			this.productsAndOrdersLabel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanel);
			this.productsAndOrdersLabel.ForeColor = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaGreenPanelText);
			
			// One renderer instance is shared by all four opening-balance menus so they draw
			// alike.
			MenuStripRenderer menuStripRenderer = new MenuStripRenderer();
			this.cashBookOpeningBalanceMenu.Renderer = menuStripRenderer;
			this.salesLedgerOpeningBalanceMenu.Renderer = menuStripRenderer;
			this.purchaseLedgerOpeningBalanceMenu.Renderer = menuStripRenderer;
			this.stockOpeningBalanceMenu.Renderer = menuStripRenderer;
		}
		
		private void InitialiseContent()
		{
			//need to add these in order that they appear, Top Left, Top Right, then Bottom Left
			this.ConfigureOrganisationalTableLayoutPanel();
			// The outer table has three columns and two rows and fills cells left to right, then
			// top to bottom. The first three calls that place a table fill the top row and the
			// next three the bottom row. A group that is skipped for lack of permitted links frees
			// its cell. For example, if the organisational group is skipped, Stock and Orders
			// moves to the top-left and each later group shifts back one cell. With at most six
			// groups, the six cells are enough and AddColumns growth is not reached.
			this.ConfigureProductsAndOrdersTableLayoutPanel();

			this.ConfigureOpeningBalancesTableLayoutPanel();

			this.ConfigureNominalAccountsTableLayoutPanel();

			this.ConfigureGeneralSettingsTableLayoutPanel();

			this.ConfigureCustomersAndSuppliersTableLayoutPanel();

			//finally initialise the links
			this.InitialiseLinkLabels();
		}
		
		/// <summary>
		/// Styles every link that the Configure methods placed by walking each group table inside
		/// the outer table. Links left out for lack of permission are never visited, but they are
		/// not on the form either. This must run after the groups are added, or the loop finds
		/// nothing to style.
		/// </summary>
		private void InitialiseLinkLabels(){
			
			//show different colours for active and visited links
			Color linkColour = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaBlueLink);
			// Three theme colours give the normal, pressed and visited link states. They are read
			// once here and reused for every link.
			Color activeLink = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaBlueLinkActive);
			Color visitedLink = ThemeSupport.GetSageUIColour(SageUIColour.WorkingAreaBlueLinkVisited);
						
	        foreach(Control control in this.settingsTableLayoutPanel.Controls) 
			{
				// Only child tables are group panels; the cast returns null for anything else,
				// which is then skipped.
				TableLayoutPanel tableLayoutPanel = control as TableLayoutPanel;
				
				if(tableLayoutPanel != null){
					
		        	foreach(Control childControl in tableLayoutPanel.Controls) 
					{
			        	// Heading labels are plain Labels, so this cast skips them and only the
			        	// clickable links are restyled.
			        	LinkLabel linkLabel = childControl as LinkLabel;
			        	
			        	if(linkLabel != null){
						
							linkLabel.ActiveLinkColor = activeLink;
							// The icon is set again for every link, replacing the per-link images
							// the designer loaded from resources.
							linkLabel.Image = StandardDesktop.Properties.Resources.Form;
							linkLabel.ImageAlign = ContentAlignment.MiddleLeft;
							// With hover underline, the link is underlined only under the pointer,
							// alongside the hand cursor the designer set.
							linkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
							linkLabel.LinkColor = linkColour;
							// This margin and padding replace the designer's uniform 5-pixel
							// padding on each link.
							linkLabel.Margin = new Padding(5, 0, 0, 0);
							// The 25-pixel left padding leaves room for the middle-left icon so
							// the text does not draw over it.
							linkLabel.Padding = new Padding(25, 0, 0, 0);
							linkLabel.TextAlign = ContentAlignment.MiddleLeft;
							linkLabel.VisitedLinkColor = visitedLink;
							// Shrinks each link from the designer's 262 by 34 to 262 by 24. This
							// height is also the offset later used to open the opening-balance
							// menus just below their links.
							linkLabel.Size = new Size(262, 24);
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Delegates to the shared base-form check, taking the same type-name string that
		/// LaunchForm later hands to the desktop.
		/// </summary>
		private bool HasPermissionsToLaunchForm(string formName)
		{
			return BaseForm.HasPermissionsToLaunchForm(formName);
		}
		
		/// <summary>
		/// Builds the Organisational and Financial group: a two-column table whose heading spans
		/// both columns, followed by each link the user may open. With two 50 percent columns, the
		/// links fill in pairs, left then right, in the order they are added below.
		/// </summary>
		private void ConfigureOrganisationalTableLayoutPanel()
		{
			//create the panel
			TableLayoutPanel panel = new TableLayoutPanel();
			
			// AutoSize lets each group grow to fit however many links passed their checks, so a
			// group with two links is shorter than one with eleven.
			panel.AutoSize = true;
			panel.ColumnCount = 2;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.Dock = DockStyle.Fill;
			panel.Name = "organisationalTableLayoutPanel"; 
			// The 20-pixel left padding indents the group inside its cell of the outer table; each
			// group uses the same padding.
			panel.Padding = new Padding(20, 5, 5, 5);
			panel.RowCount = 1;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.TabIndex = 1;
			panel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			
			//add the label at the top of the panel
			panel.Controls.Add(this.organisationLabel);
			// Spanning both columns keeps the heading alone on the first row; without this, the
			// first permitted link would sit beside it.
			panel.SetColumnSpan(this.organisationLabel, 2);
			
			//check permissions for colour panel items only
			bool hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.COMPANY_DETAILS_FORM);

			if(hasPermissions)
			{
				// Each added link raises RowCount by one and adds an auto-size row. In a
				// two-column table that is more rows than the links fill: the heading plus 11
				// links gives RowCount 12, while the links take only 6 rows under the heading.
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.companyDetailsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.SYSTEM_SETTINGS_FORM);

			if(hasPermissions)
			{
			
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.systemSettingsButton);
			}
				
			// Checked before the accounting periods link, so the permissions link takes the
			// earlier cell in the two-column flow.
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_ACCOUNTING_PERIOD_PERMISSION_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.accountingPeriodsUserPermissionButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.ACCOUNTING_PERIODS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.accountingPeriodsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.COUNTRY_CODES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.countryCodesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_EXCHANGE_RATES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.currenciesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_TAX_RATES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.vatButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_ANALYSIS_CODES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.analysisCodesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.TRANSACTION_ANALYSIS_CODES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.transactionAnalysisCodesButton);	
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.CREDIT_INFORMATION_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.creditInformationButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MERCHANT_ACCOUNT_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.merchantAccountSettingsButton);
			}
			
			//check whether any controls have been added to the table layout panel
			if(panel.Controls.Count > 1)
			{
				// The heading is always the first control, so a count above one means at least one
				// link passed. A group holding only its heading is dropped, and the groups placed
				// after it move back one cell in the outer table.
				this.settingsTableLayoutPanel.Controls.Add(panel);	
			}
		}
		
		/// <summary>
		/// Builds the Cash Book / Nominal Accounts group with the same two-column pattern and
		/// spanning heading as the organisational group, but docked to the top of its cell rather
		/// than filling it.
		/// </summary>
		private void ConfigureNominalAccountsTableLayoutPanel()
		{
			//create the panel
			TableLayoutPanel panel = new TableLayoutPanel();
			
			panel.AutoSize = true;
			panel.ColumnCount = 2;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.Dock = DockStyle.Top;
			panel.Name = "nominalAccountsTableLayoutPanel"; 
			panel.Padding = new Padding(20, 5, 5, 5);
			panel.RowCount = 1;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.TabIndex = 1;
			panel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			
			//add the label at the top of the panel
			panel.Controls.Add(this.nominalAccountsLabel);
			panel.SetColumnSpan(this.nominalAccountsLabel, 2);
			
			//check permissions for colour panel items only
			bool hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.CASH_BOOK_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.cashbookSettingsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.NOMINAL_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.accountSettingsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.REPORT_CATEGORIES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.reportCategoriesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.AMEND_REPORT_CATEGORIES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.amendReportCategoriesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.COST_CENTRE_NAMES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.costCentreNamesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.DEPARTMENT_NAMES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.departmentNamesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.CREATE_NOMINAL_ACCOUNTS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.createNominalAccountsButton);
			}
			
			// Checked after the cost centre and department generator, so this link follows it in
			// the two-column flow.
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.CREATE_NEW_NOMINAL_ACCOUNT_FORM);
			
			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.enterNewNominalAccountButton);
			}

			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_DEFAULT_NOMINAL_ACCOUNTS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.defaultNominalAccountsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_FINANCIAL_STATEMENT_LAYOUTS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.financialStatementLayoutsButton);
			}
			
			//check whether any controls have been added to the table layout panel
			if(panel.Controls.Count > 1)
			{
				// This is the fourth call in InitialiseContent, so when the three earlier groups
				// were all placed it lands in the bottom-left cell.
				this.settingsTableLayoutPanel.Controls.Add(panel);	
			}
		}
		
		/// <summary>
		/// Builds the Stock and Orders group as a single 100 percent column. Each permitted link
		/// takes its own row, so RowCount equals one plus the number of links. The heading needs no
		/// span because there is only one column.
		/// </summary>
		private void ConfigureProductsAndOrdersTableLayoutPanel()
		{
			//create the panel
			TableLayoutPanel panel = new TableLayoutPanel();
			
			panel.AutoSize = true;
			panel.ColumnCount = 1;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panel.Dock = DockStyle.Fill;
			panel.Name = "productsAndOrdersTableLayoutPanel"; 
			panel.Padding = new Padding(20, 5, 5, 5);
			panel.RowCount = 1;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.TabIndex = 1;
			panel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			
			//add the label at the top of the panel
			panel.Controls.Add(this.productsAndOrdersLabel);

			// Links appear in check order: invoicing permissions, invoice settings, purchase
			// orders, stock settings, product groups, then warehouses.
			bool hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.INVOICING_USER_PERMISSIONS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.invoicingUserPermissionsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.INVOICE_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.invoiceSettingsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.POP_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.purchaseOrdersButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.STOCK_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.productsStockButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_PRODUCT_GROUPS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.productGroupsButton);

			}

			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.MAINTAIN_LOCATIONS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.locationsButton);
			}
			
			//check whether any controls have been added to the table layout panel
			if(panel.Controls.Count > 1)
			{
				this.settingsTableLayoutPanel.Controls.Add(panel);	
			}
		}
		
		/// <summary>
		/// Builds the General Settings group. Both links are added without a permission check, so
		/// the control count is always three and this group is always placed.
		/// </summary>
		private void ConfigureGeneralSettingsTableLayoutPanel()
		{
			//create the panel
			TableLayoutPanel panel = new TableLayoutPanel();
			
			panel.AutoSize = true;
			panel.ColumnCount = 1;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panel.Dock = DockStyle.Top;
			panel.Name = "generalSettingsTableLayoutPanel"; 
			panel.Padding = new Padding(20, 5, 5, 5);
			panel.RowCount = 1;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.TabIndex = 1;
			panel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			
			//add the label at the top of the panel
			panel.Controls.Add(this.generalSettingsLabel);

			panel.RowCount++;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			panel.Controls.Add(this.usersButton);

			panel.RowCount++;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			panel.Controls.Add(this.sagePayButton);

			//check whether any controls have been added to the table layout panel
			if(panel.Controls.Count > 1)
			{
				this.settingsTableLayoutPanel.Controls.Add(panel);	
			}
		}
			
		/// <summary>
		/// Builds the Opening Balances group. Unlike the other groups, permission is applied to the
		/// menu items behind each link, not to the links. All four links are always added, so this
		/// group is always placed.
		/// </summary>
		private void ConfigureOpeningBalancesTableLayoutPanel()
		{
			//permissions are handled per menu item for the opening balances
			this.openingBalanceToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.CB_OPBAL_FORM);
			this.reconciledOpeningBalanceToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.CB_RECONCILED_OPBAL_FORM);
			
			this.salesInvoiceOpeningBalanceToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.SL_INV_OPBAL_FORM);
			this.salesCreditNoteOpeningBalanceToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.SL_CREDIT_OPBAL_FORM);
			
			this.purchaseInvoiceOpeningBalanceToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.PL_INV_OPBAL_FORM);
			this.purchaseCreditNoteOpeningBalanceToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.PL_CREDIT_OPBAL_FORM);
			
			this.openingBalancesAtLocationsToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.STK_OPBAL_FOR_WAREHOUSE_FORM);
			// Only the balance-entry items are gated here. Each menu's create item keeps its
			// designer visibility, so every menu still has that entry to show.
			this.importOpeningBalancesToolStripMenuItem.Visible = this.HasPermissionsToLaunchForm(SettingsForm.STK_IMPORT_OPBAL_FORM);
			
			
			//create the panel
			TableLayoutPanel panel = new TableLayoutPanel();
			
			panel.AutoSize = true;
			panel.ColumnCount = 1;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panel.Dock = DockStyle.Fill;
			panel.Name = "openingBalancesTableLayoutPanel"; 
			panel.Padding = new Padding(20, 5, 5, 5);
			panel.RowCount = 1;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.TabIndex = 1;
			panel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);
			
			//add the label at the top of the panel
			panel.Controls.Add(this.openingBalancesLabel);
			
			panel.RowCount++;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			// The links are added in cash book, customer, supplier, stock order, so each takes the
			// next row of the single column.
			panel.Controls.Add(this.openingBalancesCashbookButton);
			
			panel.RowCount++;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			panel.Controls.Add(this.openingBalancesCustomerAccountsButton);
			
			panel.RowCount++;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			panel.Controls.Add(this.openingBalancesSupplierAccountsButton);
			
			panel.RowCount++;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			panel.Controls.Add(this.openingBalancesProductsButton);

			//check whether any controls have been added to the table layout panel
			if(panel.Controls.Count > 1)
			{
				this.settingsTableLayoutPanel.Controls.Add(panel);	
			}
		}

		/// <summary>
		/// Builds the Customers and Suppliers group, the last of the six. When every group is
		/// placed, it sits in the bottom-right cell of the outer table.
		/// </summary>
		private void ConfigureCustomersAndSuppliersTableLayoutPanel()
		{
			//create the panel
			TableLayoutPanel panel = new TableLayoutPanel();
			
			panel.AutoSize = true;
			panel.ColumnCount = 1;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panel.Dock = DockStyle.Top;
			panel.Name = "customersAndSuppliersTableLayoutPanel"; 
			panel.Padding = new Padding(20, 5, 5, 5);
			panel.RowCount = 1;
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.TabIndex = 1;
			
			//add the label at the top of the panel
			panel.Controls.Add(this.customersAndSuppliersLabel);
			panel.BackColor = ThemeSupport.GetSageUIColour(SageUIColour.PageBackgroundPanel);

			// Each check here uses the same form name as the link's Click handler, so it guards
			// exactly what a click opens.
			bool hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.VIEW_SALES_LEDGER_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.customerSettingsAndDefaultsButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.FACTOR_HOUSES_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.factorHousesButton);
			}
			
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.VIEW_PURCHASE_LEDGER_SETTINGS_FORM);

			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.supplierSettingsAndDefaultsButton);
			}
			
			// Added last, so the remittance link is the bottom row of this group when it passes.
			hasPermissions = this.HasPermissionsToLaunchForm(SettingsForm.REMITTANCE_MESSAGES_FORM);
			if(hasPermissions)
			{
				panel.RowCount++;
	            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
				panel.Controls.Add(this.remittanceMessagesButton);
			}
			
			//check whether any controls have been added to the table layout panel
			if(panel.Controls.Count > 1)
			{
				this.settingsTableLayoutPanel.Controls.Add(panel);	
			}
		}
		
		/// <summary>
		/// Each link's Click handler passes that link's constant to LaunchForm; for gated links, it
		/// is the same name the Configure method checked before adding the link.
		/// </summary>
		private void companyDetailsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.COMPANY_DETAILS_FORM);
		}
		
		private void accountingPeriodsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.ACCOUNTING_PERIODS_FORM);
		}
		
		private void accountingPeriodsUserPermissionButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_ACCOUNTING_PERIOD_PERMISSION_FORM);
		}

		private void currenciesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_EXCHANGE_RATES_FORM);
		}
	
		private void vatButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_TAX_RATES_FORM);
		}
		
		private void analysisCodesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_ANALYSIS_CODES_FORM);
		}
		
		//nominal accounts form items
		private void accountSettingsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.NOMINAL_SETTINGS_FORM);
		}
		
		private void financialStatementLayoutsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_FINANCIAL_STATEMENT_LAYOUTS_FORM);
		}
	
		private void defaultNominalAccountsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_DEFAULT_NOMINAL_ACCOUNTS_FORM);
		}
		
		//products and settings form items
		private void salesOrdersInvoicingButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.SOP_SETTINGS_FORM);
		}
		
		private void UserPermissionsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.USER_PERMISSIONS_FORM);
		}
		
		private void invoiceSettingsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.INVOICE_SETTINGS_FORM);
		}
		
		private void invoicingUserPermissionsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.INVOICING_USER_PERMISSIONS_FORM);
		}
		
		private void purchaseOrdersButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.POP_SETTINGS_FORM);
		}
		
		private void productsStockButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.STOCK_SETTINGS_FORM);
		}
		
		private void productGroupsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_PRODUCT_GROUPS_FORM);
		}
		
		//general settings items
		private void usersButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.USER_ACCESS_FORM);
		}
		
		private void sagePayButton_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("We need to decide which form we want to launch from here.", "Not implemented yet");
		}
		
		//openings balances items
		private void openingBalancesCustomerAccountsButton_Click(object sender, EventArgs e)
		{
			// Opens the sales ledger menu anchored to the link. The point is in the link's own
			// coordinates, so (0, Height) is its bottom-left corner. With the 24-pixel height from
			// InitialiseLinkLabels, the menu opens 24 pixels below the link's top edge.
			this.salesLedgerOpeningBalanceMenu.Show(this.openingBalancesCustomerAccountsButton, new Point(0, this.openingBalancesCustomerAccountsButton.Height));
		}
		
		private void openingBalancesSupplierAccountsButton_Click(object sender, EventArgs e)
		{
			this.purchaseLedgerOpeningBalanceMenu.Show(this.openingBalancesSupplierAccountsButton, new Point(0, this.openingBalancesSupplierAccountsButton.Height));
		}
		
		private void openingBalancesProductsButton_Click(object sender, EventArgs e)
		{
			this.stockOpeningBalanceMenu.Show(this.openingBalancesProductsButton, new Point(0, this.openingBalancesProductsButton.Height));
		}
		
		//customers and suppliers form items
		private void customerSettingsAndDefaultsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.VIEW_SALES_LEDGER_SETTINGS_FORM);
		}
		
		private void supplierSettingsAndDefaultsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.VIEW_PURCHASE_LEDGER_SETTINGS_FORM);
		}
		
		private void remittanceMessagesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.REMITTANCE_MESSAGES_FORM);
		}
		
		//nominal accounts form items
		private void cashbookSettingsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.CASH_BOOK_SETTINGS_FORM);
		}
		
		//organisational and financial items
		private void systemSettingsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.SYSTEM_SETTINGS_FORM);
		}
		
		private void countryCodesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.COUNTRY_CODES_FORM);
		}
		
		private void transactionAnalysisCodesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.TRANSACTION_ANALYSIS_CODES_FORM);
		}
		
		private void creditInformationButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.CREDIT_INFORMATION_FORM);
		}
		
		private void merchantAccountSettingsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MERCHANT_ACCOUNT_SETTINGS_FORM);
		}
		
		private void costCentreNamesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.COST_CENTRE_NAMES_FORM);
		}
		
		private void departmentNamesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.DEPARTMENT_NAMES_FORM);
		}
		
		private void createNominalAccountsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.CREATE_NOMINAL_ACCOUNTS_FORM);
		}
		
		private void reportCategoriesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.REPORT_CATEGORIES_FORM);
		}
		
		private void amendReportCategoriesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.AMEND_REPORT_CATEGORIES_FORM);
		}
		
		private void locationsButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.MAINTAIN_LOCATIONS_FORM);
		}
		
		private void factorHousesButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.FACTOR_HOUSES_FORM);
		}

		private void cashbookOpeningBalancesButton_Click(object sender, EventArgs e)
		{
			// Same placement rule as the other opening-balance links: the menu opens just below
			// the Cash Book link.
			this.cashBookOpeningBalanceMenu.Show(this.openingBalancesCashbookButton, new Point(0, this.openingBalancesCashbookButton.Height));
		}
		
		private void enterNewNominalAccountButton_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.CREATE_NEW_NOMINAL_ACCOUNT_FORM);
		}
		
		/// <summary>
		/// Wraps the type name in an open-window LaunchAction with an empty first argument and
		/// hands it to the single desktop instance, which opens the window. This form keeps no
		/// reference to the window it asked for.
		/// </summary>
		private void LaunchForm(string action)
		{
			LaunchAction launchAction = new LaunchAction(string.Empty, action, ActionType.OpenWindow);
			MainDesktopForm.Instance.LaunchAction(launchAction, false);			
		}
		
		/// <summary>
		/// Overload that also carries form arguments, passing null for the third constructor
		/// argument.
		/// </summary>
		private void LaunchForm(string action, FormArguments formArguments)
		{
			LaunchAction launchAction = new LaunchAction(string.Empty, action, null, ActionType.OpenWindow, formArguments);
			MainDesktopForm.Instance.LaunchAction(launchAction, false);			
		}
		
		//switch the tooltip help per mouse entry of a labelled item
		private void DisplayHelpText(Control control, string helpText)
		{
			// SetToolTip replaces any earlier hint for the same control, so repeated entries just
			// keep the same text registered. The popup comes from toolTip1; tooltipLabel keeps its
			// default text.
			this.toolTip1.SetToolTip(control, helpText);
		}
		
		/// <summary>
		/// Each MouseEnter handler registers the hovered link's hint text each time the pointer
		/// enters it.
		/// </summary>
		private void companyDetailsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.companyDetailsButton, "Your company name, address and contact details.");
		}
		
		private void accountingPeriodsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.accountingPeriodsButton, "Open and close accounting periods and change your  period dates.");
		}
		
		private void accountingPeriodsUserPermissionButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.accountingPeriodsUserPermissionButton, "Give users permission to make changes to accounting periods.");
		}

		private void currenciesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.currenciesButton, "Set up currencies and enter exchange rates.");
		}
	
		private void vatButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.vatButton, "Add and change VAT rates.");
		}
		
		private void analysisCodesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.analysisCodesButton, "Set up analysis codes and values. These are used to sort and report on data.");
		}
		
		private void accountSettingsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.accountSettingsButton, "Enter settings for nominal  accounts, such as  budgets, VAT submission information and cheque printing.");
		}
		
		private void financialStatementLayoutsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.financialStatementLayoutsButton, "Create your layouts for Balance Sheet, Profit and Loss and Cash Flow.");
		}
	
		private void defaultNominalAccountsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.defaultNominalAccountsButton, "Choose your default nominal accounts. These are used to post transactions to the appropriate profit and loss and balance sheet accounts.");
		}
		
		//products and settings form items
		private void salesOrdersInvoicingButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.salesOrdersInvoicingButton, "Enter settings for sales orders such as document numbers, the customer account to use for cash orders and prospects, printing and Intrastat.");
		}
		
		private void UserPermissionsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.UserPermissionsButton, "Give users permission to make changes to sales orders.");
		}
		
		private void invoiceSettingsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.invoiceSettingsButton, "Enter settings for Invoicing such as document numbers, the customer account to use for cash orders and printing.");
		}
		
		private void invoicingUserPermissionsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.invoicingUserPermissionsButton, "Give users permission to make changes to invoices.");
		}
		
		private void purchaseOrdersButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.purchaseOrdersButton, "Enter settings for purchase orders such as document numbers, the nominal account used for standard cost variances and Intrastat.");
		}
		
		private void productsStockButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.productsStockButton, "Enter settings for stock items.");
		}
		
		private void productGroupsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.productGroupsButton, "Enter settings for product groups.");
		}
		
		//general settings form items
		private void usersButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.usersButton, "Choose roles for your users to give them access to different features in Sage 200.");
		}
		
		private void sagePayButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.sagePayButton, "Set up your online card management settings.");
		}
		
		//openings balances items
		private void openingBalancesCustomerAccountsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.openingBalancesCustomerAccountsButton, "Enter opening balances for your customer accounts.");
		}
		
		private void openingBalancesSupplierAccountsButton_MouseEnter(object sender, EventArgs e)
		{
	
			this.DisplayHelpText(this.openingBalancesSupplierAccountsButton, "Enter opening balances for your supplier accounts.");
		}
		
		private void openingBalancesProductsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.openingBalancesProductsButton, "Enter opening balances for your stock items.");
		}
		
		//customers and suppliers form items
		private void customerSettingsAndDefaultsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.customerSettingsAndDefaultsButton, "Enter settings for customers such as set defaults and ageing periods.");
		}
		
		private void supplierSettingsAndDefaultsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.supplierSettingsAndDefaultsButton, "Set settings for supplier accounts, such as set defaults, ageing periods and payment groups.");
		}
		
		private void remittanceMessagesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.remittanceMessagesButton, "Configure your Remittance Messages.");
		}
		
		//nominal accounts form items
		private void cashbookSettingsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.cashbookSettingsButton, "Set a bank account as the default.");
		}
		
		//organisational and financial items
		private void systemSettingsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.systemSettingsButton, "Enter system settings such as your next VAT return date, next URN number, and invoice and credit note numbers.");
		}
		
		private void countryCodesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.countryCodesButton, "Manage ISO codes for countries.");
		}
		
		private void transactionAnalysisCodesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.transactionAnalysisCodesButton, "Create analysis codes for transactions. These are used to sort and report on data.");
		}
		
		private void creditInformationButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.creditInformationButton, "Enter details of credit references and credit reference agencies.");
		}
		
		private void merchantAccountSettingsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.merchantAccountSettingsButton, "Enter details of your merchant account.");
		}
		
		private void costCentreNamesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.costCentreNamesButton, "Create cost centres for your nominal accounts.");
		}
		
		private void departmentNamesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.departmentNamesButton, "Create departments for your nominal accounts.");
		}
		
		private void createNominalAccountsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.createNominalAccountsButton, "Create a cost centre or department  and associated nominal accounts.");
		}
		
		private void reportCategoriesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.reportCategoriesButton, "Create report categories. These are used to determine whether nominal account values are included on the profit and loss or balance sheet.");
		}
		
		private void amendReportCategoriesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.amendReportCategoriesButton, "Change the report category for groups of nominal accounts.");
		}
		
		private void locationsButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.locationsButton, "Set up warehouses and bins for those warehouses.");
		}
		
		private void factorHousesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.factorHousesButton, "Enter details of any factor houses if you use them.");
		}

		/// <summary>
		/// The handler name differs from the field name; the designer wires it to
		/// openingBalancesCashbookButton, which is the control passed here.
		/// </summary>
		private void cashbookOpeningBalancesButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.openingBalancesCashbookButton, "Enter opening balances for your bank accounts.");
		}
		
		private void enterNewNominalAccountButton_MouseEnter(object sender, EventArgs e)
		{
			this.DisplayHelpText(this.enterNewNominalAccountButton, "Create nominal accounts.");
		}
		
		//cash book opening balance
		private void createBankAccountToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Menu item handlers launch directly without rechecking permission; items hidden when
			// the page was built cannot be clicked.
			this.LaunchForm(SettingsForm.CB_OPBAL_CREATE_BANK_ACCOUNT_FORM);
		}
		
		private void openingBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.CB_OPBAL_FORM);
		}
		
		private void reconciledOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.CB_RECONCILED_OPBAL_FORM);
		}
		
		//sales ledger opening balance
		private void createCustomerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.SL_OPBAL_CREATE_CUSTOMER_FORM);
		}
		
		private void salesInvoiceOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.SL_INV_OPBAL_FORM);
		}
		
		private void salesCreditNoteOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.SL_CREDIT_OPBAL_FORM);
		}
		
		//purchase ledger opening balance
		private void createSupplierToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.PL_OPBAL_CREATE_SUPPLIER_FORM);
		}
		
		private void purchaseInvoiceOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.PL_INV_OPBAL_FORM);
		}
		
		private void purchaseCreditNoteOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.PL_CREDIT_OPBAL_FORM);
		}
		
		//stock opening balance
		private void createStockItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.STK_OPBAL_CREATE_STOCKITEM_FORM);
		}
		
		private void openingBalancesAtLocationsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.STK_OPBAL_FOR_WAREHOUSE_FORM);
		}
		
		private void importOpeningBalancesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LaunchForm(SettingsForm.STK_IMPORT_OPBAL_FORM);
		}
		
		/// <summary>
		/// Runs when the page first appears. If the company details link was left out for lack of
		/// permission, it has no parent on the form and cannot take focus, so no link is focused.
		/// </summary>
		private void SettingsForm_Shown(object sender, EventArgs e)
		{
			//set the focus to the first button
			this.companyDetailsButton.Focus();
		}
		
		/// <summary>
		/// Keeps the hint label as wide as the settings table minus the label's own left offset.
		/// For example, a 1150-pixel table and a label at x = 43 give a width of 1107. Left is
		/// measured in the top panel while the width comes from the body table; the two line up
		/// because both start at x = 0 on the form.
		/// </summary>
		private void settingsTableLayoutPanel_Resize(object sender, EventArgs e)
		{
			//Adjust the width of the tooltip label to the width of the settings panel.
			this.tooltipLabel.Width = this.settingsTableLayoutPanel.Width - this.tooltipLabel.Left;
		}
	}
}
