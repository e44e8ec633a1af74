/*
 * Shows an employer payment summary submission in a WPF window and builds a printable fixed
 * document of the same data. The constructor gives the window its own view model, and the
 * ViewModel property casts DataContext back to that type for all other members. On load, each
 * on-screen section whose view-model value is null is collapsed. The print button passes the
 * window, which implements ICustomPrintDocument, to ReportPrinter.Print. GetPrintDocument writes a
 * header and then lets PrintDetails add each section in a fixed order, but only when that
 * section's view-model value is non-null.
 */
using System.Windows;
using System.Windows.Controls;
using ESubs.ViewModel;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for SubmissionLogEPSDetailsView.xaml
    /// </summary>
    public partial class SubmissionLogEPSDetailsView : Window, ICustomPrintDocument
    {
        /// <summary>
        /// Each window creates its own new view model. It is assigned after InitializeComponent, so
        /// bindings declared in the XAML resolve against it once DataContext is set.
        /// </summary>
        public SubmissionLogEPSDetailsView()
        {
            InitializeComponent();
            DataContext = new SubmissionLogEPSDetailsViewModel();
        }

        /// <summary>
        /// Returns null if DataContext is later replaced by an object of another type.
        /// HideIrrelevantSections checks for that null, but GetPrintDocument and PrintDetails read
        /// ViewModel without a check.
        /// </summary>
        public SubmissionLogEPSDetailsViewModel ViewModel => DataContext as SubmissionLogEPSDetailsViewModel;

        public System.Windows.Documents.FixedDocument GetPrintDocument(double printableWidth, double printableHeight)
        {
            // Both int arrays sum to 100. The second has five entries, and PrintDetails places
            // cells at column indexes 0 through 4 with spans of up to 5, so cell positions there
            // depend on this five-entry layout.
            ReportPrinter printer = new ReportPrinter(printableWidth, printableHeight, new[] { 45, 10, 45 }, new[] { 25, 20, 10, 25, 20 });
            // If DataContext is not a SubmissionLogEPSDetailsViewModel, ViewModel is null and
            // reading CompanyName throws.
            // TryFindResource returns null for a missing key, and "as Style" returns null for a
            // resource that is not a Style, so the header then gets no style.
            printer.AddMainHeader(ViewModel.CompanyName, TryFindResource("HeaderFontStyle") as Style);
            // ToShortDateString and ToShortTimeString use the current culture's short patterns, so
            // the printed date and time follow the machine's regional settings.
            printer.AddInformation(string.Format("Submission Date:   {0} {1}", ViewModel.SubmitDate.ToShortDateString(), ViewModel.SubmitDate.ToShortTimeString()));
            // RelatedTaxYear is inserted through its own string conversion, with no extra
            // formatting.
            printer.AddInformation(string.Format("Employer Payment Summary for Tax Year {0}", ViewModel.RelatedTaxYear));

            // The detail sections go after the three header lines, on the same page where room
            // allows.
            PrintDetails(printer);

            // The last page is finished here before Document is returned. PrintDetails only
            // finishes a page itself when it forces a break before the declarations.
            printer.FinishCurrentPage();
            return printer.Document;
        }


        /// <summary>
        /// Hiding happens once, at load. If the view model changes after that, sections are neither
        /// hidden nor shown again.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            HideIrrelevantSections();
        }


        /// <summary>
        /// A section is hidden when its view-model value is null, and nothing is hidden when
        /// ViewModel itself is null. The questions-and-declarations panel contains the declarations
        /// and final-submission panels. That outer panel is hidden only when both values are null;
        /// otherwise each inner panel is hidden on its own.
        /// </summary>
        private void HideIrrelevantSections()
        {
            if (null != ViewModel)
            {
                if (null == ViewModel.NilPayments)
                {
                    HideSection(NilPaymentsSP);
                }

                if (null == ViewModel.EmploymentAllowanceIndicator)
                {
                    HideSection(EmploymentAllowanceSP);
                }

                if (null == ViewModel.StateAidData)
                {
                    HideSection(StateAidSP);
                }

                if (null == ViewModel.AmountsRecovered)
                {
                    HideSection(AmountsRecoveredSP);
                }

                if (null == ViewModel.ApprenticeshipLevy)
                {
                    HideSection(ApprenticeshipLevySP);
                }

                // Example: with Declarations null and FinalSubmission set, the outer panel stays
                // and only DeclarationsSP is hidden. With both null, the else branch is skipped
                // because the whole panel is already gone.
                if (null == ViewModel.Declarations && null == ViewModel.FinalSubmission)
                {
                    HideSection(QuestionsAndDeclarationsSP);
                }
                else
                {
                    if (null == ViewModel.Declarations)
                    {
                        HideSection(DeclarationsSP);
                    }

                    if (null == ViewModel.FinalSubmission)
                    {
                        // FinalSubmission here is the window's panel field, not
                        // ViewModel.FinalSubmission.
                        HideSection(FinalSubmission);
                    }
                }
            }
        }


        /// <summary>
        /// Visibility is left unchanged. The panel stays in the layout with zero height and
        /// disabled, so its controls take no input, and nothing in this class restores it.
        /// </summary>
        private void HideSection(StackPanel section)
        {
            section.IsEnabled = false;
            section.Height = 0;
        }


        /// <summary>
        /// The string passed with the window is the title used for the print.
        /// </summary>
        private void printButton_Click(object sender, RoutedEventArgs e)
        {
            ReportPrinter.Print(this, "More Details");
        }
        /// <summary>
        /// Sections print in this order: nil payments, employment allowance, state aid, amounts
        /// recovered, standalone final submission, declarations. The final-submission rows print
        /// once either way: alone when there are no declarations, or inside the declarations
        /// section when there are. Rows go through FinishRowOrBreakPage, so page breaks are left to
        /// the printer except for the one forced break before the declarations.
        /// </summary>
        private void PrintDetails(ReportPrinter printer)
        {
            // Example: with AmountsRecovered and NilPayments both set and Declarations set, the
            // declarations start on a new page. If either of the first two is null, the
            // declarations continue on the current page.
            bool pageBreakRequiredAfterAmountsRecovered =
              (null != ViewModel.AmountsRecovered &&
               null != ViewModel.NilPayments);


            // The heading spans all five columns from column 0. The two lines that follow come
            // from different month pairs: the no-payment range and the period-of-inactivity range.
            if (null != ViewModel.NilPayments)
            {
                // 1.- Nil Payments
                printer.AddRow()
                  .AddTextBlock(
                    "Nil Payment Details",
                    0,
                    5,
                    FontSizes.Large,
                    TextWrapping.Wrap,
                    TextAlignment.Left,
                    FontWeights.Bold)
                    .FinishRowOrBreakPage();

                printer.AddInformation(string.Format(
                  "This submission indicated no payment was due to HMRC between tax months {0} and {1}.",
                  ViewModel.NoPaymentTaxMonthFrom, ViewModel.NoPaymentTaxMonthTo));
                printer.AddInformation(string.Format(
                  "This submission indicated no payment would be to HMRC between tax months {0} and {1}.",
                  ViewModel.PeriodInactivityTaxMonthFrom, ViewModel.PeriodInactivityTaxMonthTo));
                // A fixed spacer separates this section from the next, as it does after the
                // employment allowance and amounts sections.
                printer.AddVerticalSpacer(40);
            }

            // Whether the section prints depends on EmploymentAllowanceIndicator being non-null,
            // but the printed value comes from the bool EmpAllowanceIndicator, shown as Yes or No.
            if (null != ViewModel.EmploymentAllowanceIndicator)
            {
                // 2. Employment Indicator
                printer.AddRow()
                  .AddTextBlock(
                    "Employment Allowance Indicator",
                    0,
                    5,
                    FontSizes.Large,
                    TextWrapping.Wrap,
                    TextAlignment.Left,
                    FontWeights.Bold)
                    .FinishRowOrBreakPage();

                printer.AddInformation(string.Format(
                  "This submission indicated an employment allowance indicator value of : {0}.",
                  ViewModel.EmpAllowanceIndicator ? "Yes" : "No"));
                printer.AddVerticalSpacer(40);
            }

            // Only flags that are true get a row, so each printed value is the bool's string form
            // of true. If every flag is false, the section prints nothing at all, not even a
            // heading, and no spacer follows it.
            if (null != ViewModel.StateAidData)
            {
                // 3.- State Aid
                if (ViewModel.StateAidNAIndicator)
                {
                    // The label goes in column 0 and the value in column 1, right-aligned. The
                    // same two-column layout repeats for each flag below.
                    printer
                    .AddRow()
                    .AddDetailsData("State Aid Not Applicable Indicator", 0, true)
                    .AddDetailsData(ViewModel.StateAidNAIndicator.ToString(), 1, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (ViewModel.StateAidAgriIndicator)
                {
                    printer
                    .AddRow()
                    .AddDetailsData("State Aid Agriculture Sector Indicator", 0, true)
                    .AddDetailsData(ViewModel.StateAidAgriIndicator.ToString(), 1, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (ViewModel.StateAidFisheriesAquaIndicator)
                {
                    printer
                    .AddRow()
                    .AddDetailsData("State Aid Fisheries And Aquaculture Sector Indicator", 0, true)
                    .AddDetailsData(ViewModel.StateAidFisheriesAquaIndicator.ToString(), 1, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (ViewModel.StateAidIndustIndicator)
                {
                    printer
                    .AddRow()
                    .AddDetailsData("State Aid Industrial Sector Indicator", 0, true)
                    .AddDetailsData(ViewModel.StateAidIndustIndicator.ToString(), 1, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (ViewModel.StateAidRoadTransIndicator)
                {
                    printer
                    .AddRow()
                    .AddDetailsData("State Aid Road Transport Sector Indicator", 0, true)
                    .AddDetailsData(ViewModel.StateAidRoadTransIndicator.ToString(), 1, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }
            }

            // Each pair row prints when either the recovered amount or its NIC compensation is
            // non-null. Recovered values use columns 0 and 1, compensation uses columns 3 and 4,
            // and column 2 stays empty as a gap.
            if (null != ViewModel.AmountsRecovered)
            {
                // 4. Amounts 
                // 4.1 Collection group
                printer.AddBoldInformation("Adjustments to HMRC Payments", FontSizes.Large);

                if (null != ViewModel.SMPRecovered || null != ViewModel.NicCompSMP)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("SMP Recovered", 0, true)
                      .AddDetailsData(ViewModel.SMPRecovered, 1, false, TextAlignment.Right)
                      .AddDetailsData("NIC Compensation for SMP", 3, true)
                      .AddDetailsData(ViewModel.NicCompSMP, 4, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (null != ViewModel.SPPRecovered || null != ViewModel.NicCompSPP)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("SPP Recovered", 0, true)
                      .AddDetailsData(ViewModel.SPPRecovered, 1, false, TextAlignment.Right)
                      .AddDetailsData("NIC Compensation for SPP", 3, true)
                      .AddDetailsData(ViewModel.NicCompSPP, 4, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (null != ViewModel.ShPPRecovered || null != ViewModel.NicCompShPP)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("ShPP Recovered", 0, true)
                      .AddDetailsData(ViewModel.ShPPRecovered, 1, false, TextAlignment.Right)
                      .AddDetailsData("NIC Compensation for ShPP", 3, true)
                      .AddDetailsData(ViewModel.NicCompShPP, 4, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (null != ViewModel.OSPPRecovered || null != ViewModel.NicCompOSPP)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("OSPP Recovered", 0, true)
                      .AddDetailsData(ViewModel.OSPPRecovered, 1, false, TextAlignment.Right)
                      .AddDetailsData("NIC Compensation for OSPP", 3, true)
                      .AddDetailsData(ViewModel.NicCompOSPP, 4, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (null != ViewModel.ASPPRecovered || null != ViewModel.NicCompASPP)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("ASPP Recovered", 0, true)
                      .AddDetailsData(ViewModel.ASPPRecovered, 1, false, TextAlignment.Right)
                      .AddDetailsData("NIC Compensation for ASPP", 3, true)
                      .AddDetailsData(ViewModel.NicCompASPP, 4, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                if (null != ViewModel.SAPRecovered || null != ViewModel.NicCompSAP)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("SAP Recovered", 0, true)
                      .AddDetailsData(ViewModel.SAPRecovered, 1, false, TextAlignment.Right)
                      .AddDetailsData("NIC Compensation for SAP", 3, true)
                      .AddDetailsData(ViewModel.NicCompSAP, 4, false, TextAlignment.Right)
                    .FinishRowOrBreakPage();
                }

                // SSP has no compensation pair, so its row fills only columns 0 and 1.
                if (null != ViewModel.SSPRecovered)
                {
                    printer
                      .AddRow()
                      .AddDetailsData("SSP Recovered", 0, true)
                      .AddDetailsData(ViewModel.SSPRecovered, 1, false, TextAlignment.Right)
                      .FinishRowOrBreakPage();
                }

                // The spacer separates the recovery rows from the boxed deductions summary below.
                printer.AddVerticalSpacer(40);

                // 4.2 Deductions group
                Thickness headerBorders = new Thickness(1, 1, 1, 0);
                // Thickness takes left, top, right, bottom. Headers leave out the bottom edge and
                // data cells leave out the top edge, so each header stacked above its value draws
                // as one closed box.
                Thickness dataBorders = new Thickness(1, 0, 1, 1);
                // Headers sit at columns 0 and 2, and the data row below must use the same columns
                // for the boxes to line up.
                printer
                    .AddRow()
                    .AddSummaryRowHeader("CIS Deductions Suffered", headerBorders, 0)
                    .AddSummaryRowHeader("NIC Holiday", headerBorders, 2)
                    .FinishRowOrBreakPage();
                // This row is printed whenever AmountsRecovered is non-null, even if CisDeductions
                // or NicHoliday is null.
                printer
                    .AddRow()
                    .AddSummaryRowData(ViewModel.CisDeductions, dataBorders, 0, TextAlignment.Right)
                    .AddSummaryRowData(ViewModel.NicHoliday, dataBorders, 2, TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddVerticalSpacer(40);
            }

            // When Declarations is set, the same three rows are printed inside the declarations
            // section instead, so they never appear twice.
            if (null != ViewModel.FinalSubmission && null == ViewModel.Declarations)
            {
                // 5. Final Submission details
                printer.AddRow()
                  .AddTextBlock(
                    "Final Submission Details",
                    0,
                    5,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left,
                    FontWeights.Bold)
                    .FinishRowOrBreakPage();

                // The label starts at column 0 and spans three columns. The value sits alone in
                // column 4, right-aligned, which leaves column 3 blank.
                printer.AddRow()
                  .AddTextBlock(
                    "Final Submission because scheme ceased trading",
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.BecauseSchemeCeased,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    "Date scheme ceased trading",
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.DateSchemeCeased,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    "Final Submission for tax year",
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.FinalSubmissionForYear,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();
            }

            // The declarations section repeats the final-submission rows even when FinalSubmission
            // is null, because only Declarations is checked here.
            if (null != ViewModel.Declarations)
            {
                // 6. EoYDeclaration
                if (pageBreakRequiredAfterAmountsRecovered)
                {
                    // The current page is finished before a new one is created. Without these two
                    // calls, the declarations would continue on the page holding the amounts.
                    printer.FinishCurrentPage();
                    printer.CreateNewPage();
                }

                // 6.1 Global title
                printer.AddRow()
                  .AddTextBlock(
                    "End of Year Declaration Details",
                    0,
                    5,
                    FontSizes.Large,
                    TextWrapping.Wrap,
                    TextAlignment.Left,
                    FontWeights.Bold)
                    .FinishRowOrBreakPage();

                // 6.2 Final Submission details
                printer.AddRow()
                  .AddTextBlock(
                    "Final Submission Details",
                    0,
                    5,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left,
                    FontWeights.Bold)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    "Final Submission because scheme ceased trading",
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.BecauseSchemeCeased,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    "Date scheme ceased trading",
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.DateSchemeCeased,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    "Final Submission for tax year",
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.FinalSubmissionForYear,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();
                
                // 6.3 End of Year Declarations
                printer.AddRow()
                  .AddTextBlock(
                    "End of Year Declarations",
                    0,
                    5,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left,
                    FontWeights.Bold)
                    .FinishRowOrBreakPage();

                // Declaration labels come from resources through FindResource, which throws if the
                // key is missing. The string cast throws if the resource is not a string, unlike
                // the TryFindResource lookup used for the header style.
                printer.AddRow()
                  .AddTextBlock(
                    (string)FindResource("FreeOfTaxPayments"),
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.FreeOfTaxPayments,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    (string)FindResource("ExpensesByOthers"),
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.ExpensesByOthers,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    (string)FindResource("WorkOutsideUK"),
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.WorkOutsideUK,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    (string)FindResource("PaymentToOthers"),
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.PaymentToOthers,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                printer.AddRow()
                  .AddTextBlock(
                    (string)FindResource("ServiceCompany"),
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.ServiceCompany,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();

                // This is the last row. The page it lands on is left open, and GetPrintDocument
                // finishes it after this method returns.
                printer.AddRow()
                  .AddTextBlock(
                    (string)FindResource("P11DFormsDue"),
                    0,
                    3,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Left)
                  .AddTextBlock(
                    ViewModel.P11DFormsDue,
                    4,
                    1,
                    FontSizes.Normal,
                    TextWrapping.Wrap,
                    TextAlignment.Right)
                    .FinishRowOrBreakPage();
            }
        }
    }
}
