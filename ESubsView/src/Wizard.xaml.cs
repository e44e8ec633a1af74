/*
 * Hosts a wizard whose pages are view models exposed by the IWizardViewModel set as DataContext.
 * The window reads the current page from it to decide whether closing, printing and the close
 * command are allowed. The view model's BeginDisconnecting and Disconnected events let the window
 * ask the user before disconnecting and then close itself. On load the window loses its system
 * menu and may swap its resource dictionaries for a skin. Printing rebuilds the current page's
 * view by naming convention and lays it onto a fixed page, unless that view supplies its own
 * document.
 */
using ESubs.Model.Interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;
using ESubs.ViewModel;

namespace ESubs.View
{
    public partial class Wizard : Window
    {
        /// <summary>
        /// GWL_STYLE selects the window style for GetWindowLong and SetWindowLong. WS_SYSMENU is
        /// the style bit that gives the title bar its system menu and close button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x00080000;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public Wizard()
        {
            InitializeComponent();
            // Hooked here so that both constructors get the closing check.
            this.Closing += new CancelEventHandler(Wizard_Closing);
        }

        public Wizard(ESubs.ViewModel.IWizardViewModel viewModel) : this()
        {
            this.DataContext = viewModel;
            // BeginDisconnecting asks the user first; Disconnected closes the window once the view
            // model reports that it is done.
            viewModel.BeginDisconnecting += new EventHandler(viewModel_BeginDisconnecting);
            viewModel.Disconnected += new EventHandler(viewModel_Disconnected);
        }

        private void Wizard_Closing(object sender, CancelEventArgs e)
        {
            Wizard wizard = sender as Wizard;
            if (wizard != null)
            {
                // On the submission pages the window may close only while the submission result is
                // InProgress. Any other result cancels the close, and this check also applies
                // after CloseExecuted calls Close.
                if (wizard.CurrentViewModel is SubmissionViewModel || wizard.CurrentViewModel is ReconnectionSubmissionViewModel)
                {
                    if (wizard.CurrentViewModel.SubmissionData.SubmissionResult != SubmissionResult.InProgress)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void viewModel_BeginDisconnecting(object sender, EventArgs e)
        {
            IWizardViewModel viewModel = this.DataContext as IWizardViewModel;
            ESubs.Model.Interfaces.ISubmissionClientData clientData = viewModel.SubmissionData.ClientData;

            string schemeName = clientData.ApplicationData.Name;
            string disconnectionText = clientData.Options.DisconnectionText;
            // The two line breaks keep the optional text in its own paragraph. With no text,
            // nothing is inserted and the question follows directly.
            if (!string.IsNullOrEmpty(disconnectionText))
            {
                disconnectionText += "\n\n";
            }

            if (MessageBoxEx.Show(this, String.Format("Your submission will still continue in the background.\n\n{0}Are you sure you want to close the wizard?", disconnectionText), schemeName, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Answering No leaves the view model connected and the window open; the
                // Disconnected handler does the closing later.
                viewModel.Disconnect();
            }

        }

        private void viewModel_Disconnected(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            string schemeName = WizardViewModel.SubmissionData.ClientData.ApplicationData.Name;
            // A finished page closes without asking; otherwise the user confirms first. In either
            // case the Closing check can still block the close.
            if (CurrentViewModel.SubmissionComplete)
            {
                this.Close();
            }
            else
            {
                if (MessageBoxEx.Show(this, "You have not completed the submission. Are you sure you want to exit?", schemeName, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    this.Close();
                }
            }
        }

        private void CanCloseExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The close command is disabled while the PDF viewer page is current.
            e.CanExecute = CurrentViewModel != WizardViewModel.GetViewModel(WizardPage.PdfViewer);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            // Clearing WS_SYSMENU from the current style removes the title-bar system menu and its
            // close button.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);

            if (WizardViewModel.Tas)
            {
                // Swaps the default resource and string dictionaries for this skin's own; see
                // SetSkin.
                SetSkin("Tas");
            }

            try
            {
                // Invoking an empty action at Background priority blocks until the dispatcher has
                // run queued work of higher priority, such as layout and rendering. Any error from
                // that wait is ignored.
                this.Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Background);
            }
            catch (Exception) { }
        }

        private IWizardViewModel WizardViewModel
        {
            get
            {
                return this.DataContext as IWizardViewModel;
            }
        }

        private ViewModelBase CurrentViewModel
        {
            get
            {
                return WizardViewModel.CurrentViewModel;
            }
        }

        private void SetSkin(string skinName)
        {
            ResourceDictionary skinResources = new ResourceDictionary();
            ResourceDictionary skinStrings = new ResourceDictionary();

            // For a skin name X, the URIs point at Resources/XResources.xaml and
            // Resources/XStrings.xaml in the ESubs.View assembly.
            string uriString = string.Format("pack://application:,,,/ESubs.View;component/Resources/{0}Resources.xaml", skinName);
            skinResources.Source = new Uri(uriString, UriKind.Absolute);

            uriString = string.Format("pack://application:,,,/ESubs.View;component/Resources/{0}Strings.xaml", skinName);
            skinStrings.Source = new Uri(uriString, UriKind.Absolute);

            // Each matching merged dictionary is replaced in place by index, which keeps its
            // position and so its lookup precedence. Dictionaries whose source matches neither
            // default name stay as they are.
            for (int i = 0; i < this.Resources.MergedDictionaries.Count; i++)
            {
                if (this.Resources.MergedDictionaries[i].Source.OriginalString.Contains("SageResources.xaml"))
                {
                    this.Resources.MergedDictionaries[i] = skinResources;
                }
                else if (this.Resources.MergedDictionaries[i].Source.OriginalString.Contains("SageStrings.xaml"))
                {
                    this.Resources.MergedDictionaries[i] = skinStrings;
                }
            }
        }

        private void PrintExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog().GetValueOrDefault())
            {
                FixedDocument document = new FixedDocument();
                // The page size is the printer's printable area in device-independent units. When
                // the view supplies its own document below, this document and its size are
                // discarded.
                document.DocumentPaginator.PageSize = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);

                UserControl view = GetView();
                if (view is ICustomPrintDocument)
                {
                    document = ((ICustomPrintDocument)view).GetPrintDocument(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                }
                else
                {
                    // 48 units is half an inch at 96 per inch. For a printable width of 816, the
                    // view's MaxWidth becomes 816 − 48 − 48 = 720.
                    view.Margin = new Thickness(48);
                    view.MaxWidth = printDialog.PrintableAreaWidth - view.Margin.Left - view.Margin.Right;
                    // The view was just created and is not in the window's tree, so Measure,
                    // Arrange and UpdateLayout give it a size before it goes onto the page.
                    view.Measure(new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight));
                    view.Arrange(new Rect(new Point(0, 0), view.DesiredSize));
                    view.UpdateLayout();

                    FixedPage page = new FixedPage() { Width = document.DocumentPaginator.PageSize.Width, Height = document.DocumentPaginator.PageSize.Height };
                    page.Children.Add(view);
                    PageContent content = new PageContent();
                    ((IAddChild)content).AddChild(page);
                    document.Pages.Add(content);
                }

                try
                {
                    // Print errors are shown in a message box rather than passed up.
                    printDialog.PrintDocument(document.DocumentPaginator, "");
                }
                catch (Exception)
                {
                    MessageBoxEx.Show(this, "There was an error printing the page.");
                }
            }
        }

        private UserControl GetView()
        {
            // Builds a new view instance for printing, separate from the one shown in the window.
            // It shares the window's resources so that its styles and strings resolve the same
            // way.
            UserControl view = CreateView(CurrentViewModel);
            view.Resources = this.Resources;
            view.DataContext = WizardViewModel.CurrentViewModel;
            return view;
        }

        private static UserControl CreateView(ViewModelBase viewModel)
        {
            if (viewModel != null)
            {
                Type type = viewModel.GetType();
                // Names map by convention: ESubs.ViewModel.SubmissionViewModel becomes
                // ESubs.View.SubmissionView, with every "Model" removed from the type name.
                // Type.GetType without an assembly name searches only the calling assembly and
                // mscorlib.
                string viewNamespace = type.Namespace.Replace(".ViewModel", ".View");
                string viewTypeName = type.Name.Replace("Model", String.Empty);
                Type viewType = Type.GetType(String.Format("{0}.{1}", viewNamespace, viewTypeName));

                if (viewType != null)
                {
                    UserControl userControl = (UserControl)Activator.CreateInstance(viewType);
                    userControl.DataContext = viewModel;

                    return userControl;
                }
            }
            // Null comes back when no view model is given or when no type has the derived name.
            return null;
        }

        private void CanPrintExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Printing is allowed only when the current page reports that it can print.
            e.CanExecute = CurrentViewModel.CanPrint;
        }
    }

}
