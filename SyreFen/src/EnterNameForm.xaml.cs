/*
 * Dialog that collects a name, caption and category, with the category row hidden when workspace
 * checking is off. The OK button copies the text boxes into the properties and validates all three
 * fields. It gathers every error message into one warning box and sets DialogResult only when all
 * fields pass. Cancel clears the properties. Setting Id also fills Caption whenever Caption is
 * empty.
 */
namespace SyreFen
{
    using System;
    using System.Text;
    using System.Windows;

    using SyreFen.HelperClasses;

    /// <summary>
    /// Interaction logic for EnterNameForm.xaml
    /// </summary>
    public partial class EnterNameForm : Window
    {
        /// <summary>
        /// constructor
        /// </summary>
        public EnterNameForm()
            : this(string.Empty, string.Empty, string.Empty, string.Empty, false)
        {
        }

        /// <summary>
        /// Workspace Check
        /// </summary>
        private bool _CheckWorkspace = true;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="caption">caption</param>
        /// <param name="category">category</param>
        /// <param name="message">message</param>
        /// <param name="checkWorkspace">checkWorkspace</param>
        public EnterNameForm(string name, string caption, string category, string message, bool checkWorkspace)
        {
            // Id is set before Caption. When Caption is still null, the Id setter copies the name
            // into it, and the next line then replaces it with the caption argument. The caption
            // text box does not exist yet, so the setter's null check skips it.
            this.Id = name;
            this.Caption = caption;
            this.Message = message;
            this.Category = category;

            // Stored before InitializeComponent so the category row can be removed right after the
            // controls exist.
            this._CheckWorkspace = checkWorkspace;

            // InitializeComponent
            this.InitializeComponent();

            if (!this._CheckWorkspace)
            {
                this.RemoveCategory();
            }

            // Starts the cursor in the name box.
            this.fileName.Focus();
        }
        
        /// <summary>
        /// private memeber
        /// </summary>
        private string _Id;

        /// <summary>
        /// Id property
        /// </summary>
        public string Id
        {
            get 
            {
                return this._Id; 
            }

            set
            {
                this._Id = value;

                // Keeps the caption defaulting to the name. For example, with an empty caption,
                // setting Id to "Sales" makes Caption "Sales" and writes it into the caption box
                // once that box exists.
                if (string.IsNullOrEmpty(this.Caption))
                {
                    this.Caption = this._Id;
                    if (this.caption != null)
                    {
                        this.caption.Text = this.Caption;
                    }
                }
            }
        }

        /// <summary>
        /// Category property
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Caption property
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Message property
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Exit click handler
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Caption is cleared before Id, so the Id setter then copies the empty Id into Caption
            // and also clears the caption text box.
            this.Caption = string.Empty;
            this.Id = string.Empty;
            this.Category = string.Empty;
        }

        /// <summary>
        /// OK Click handler
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // On failure the dialog stays open, and the whole name is selected so it can be
            // retyped.
            if (this.Validate())
            {
                this.DialogResult = true;
            }
            else
            {
                this.fileName.Focus();
                this.fileName.Select(0, this.fileName.Text.Length);
            }
        }

        /// <summary>
        /// Remove Category
        /// </summary>
        private void RemoveCategory()
        {
            // Hides the category label and box, and shrinks the window by 30 to close the gap they
            // leave.
            this.category.Visibility = System.Windows.Visibility.Collapsed;
            this.LblCategory.Visibility = System.Windows.Visibility.Collapsed;
            this.Height = this.Height - 30;
        }

        /// <summary>
        /// validate the content
        /// </summary>
        /// <returns>validation result</returns>
        private bool Validate()
        {
            #region new code
            bool validateField = false;
            bool validateName = false;
            bool validateCaption = false;
            bool validateCategory = false;
    
            // Copies the text boxes into the properties, so the checks below test what the user
            // typed. Writing Id also fills an empty Caption from the name.
            if (this.Id != this.fileName.Text)
            {
                this.Id = this.fileName.Text;
            }

            if (this.Caption != this.caption.Text)
            {
                this.Caption = caption.Text;
            }

            if (this.Category != this.category.Text)
            {
                this.Category = category.Text;
            }

            // Collects every failing message so all errors show in one box rather than stopping at
            // the first.
            StringBuilder sb = new StringBuilder();
            // Name checks run in order: format, then uniqueness (honouring the workspace flag),
            // then the allowed characters. Only the first failing check adds its message.
            if (!WorkspaceHelper.IsValidName(this.Id))
            {
                sb.Append("The Name is invalid. Please choose another suitable name.");
                sb.Append(Environment.NewLine);
                this.fileName.Focus();
                validateName = false;
            }
            else if (!WorkspaceHelper.IsUniqueName(this.Id, this._CheckWorkspace))
            {
                sb.Append("The Name is already in use. Please choose another suitable name.");
                sb.Append(Environment.NewLine);
                this.fileName.Focus();
                validateName = false;
            }
            else
            {
                validateField = Validator.ValidateValue(this.Id);
                if (!validateField)
                {
                    sb.Append("That Name is invalid.Please enter value in the Format 'My Workspace Name'.\nOnly letters, numbers and single spaces allowed.");
                    sb.Append(Environment.NewLine);
                    this.fileName.Focus();
                    validateName = false;
                }
                else
                {
                    validateName = true;
                }
            }

            // A caption of only spaces counts as blank. A caption that is not blank must also pass
            // ValidateCaption.
            if (this.Caption.Trim().Length == 0)
            {
                sb.Append("The Caption can not be blank. Please enter a caption.");
                sb.Append(Environment.NewLine);
                this.caption.Focus();
                validateCaption = false;
            }
            else
            {
                validateField = Validator.ValidateCaption(this.Caption);
                if (!validateField)
                {
                    sb.Append("The Caption is invalid.The following characters are not allowed '<','>'.");
                    sb.Append(Environment.NewLine);
                    this.caption.Focus();
                    validateCaption = false;
                }
                else
                {
                    validateCaption = true;
                }
            }

            // A blank category is an error only when workspace checking is on. With it off, even a
            // blank category is passed to ValidateCategory.
            if (this._CheckWorkspace && this.Category.Trim().Length == 0)
            {
                sb.Append("The Category can not be blank. Please enter a category.");
                sb.Append(Environment.NewLine);
                this.category.Focus();
                validateCategory = false;
            }
            else
            {
                // This reuses validateField, which is overwritten by the combined result below.
                validateField = Validator.ValidateCategory(this.Category);
                if (!validateField)
                {
                    sb.Append("The Category is invalid.Please enter value in the Format 'Sales Ledger'.\nOnly letters, numbers and single spaces allowed.");
                    sb.Append(Environment.NewLine);
                    this.category.Focus();
                    validateCategory = false;
                }
                else
                {
                    validateCategory = true;
                }
            }

            // True only when all three checks passed. For example, a valid name and category with
            // caption "<b>" give false, and the caption message is shown.
            validateField = validateName && validateCategory ? validateCaption : false;

            if (!validateField)
            {
                // Each failing field called Focus in turn, so the last failing field holds focus
                // when the box appears.
                MessageBox.Show(sb.ToString(), "Errors.", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return validateField;
            #endregion
        }
    }
}
