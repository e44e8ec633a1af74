/*
 * Mail item of category SL2 recording a loan stop date for one employee, along with the employee's
 * identity fields; unlike SL1MailItem it has no plan type. EffectiveDate has no field of its own
 * and reads and writes LoanStopDate, and CanAction is fixed at true.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class SL2MailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployeeMailItem, IActionableMailItem {
        
        public const string CategoryName = "SL2";
        
        /// <summary>
        /// Passes the same literal as CategoryName to the MailItem constructor, so the two must
        /// change together.
        /// </summary>
        public SL2MailItem() : 
                base("SL2") {
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.SL2;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public System.DateTime LoanStopDate {
            get;
            set;
        }
        
        public string Title {
            get;
            set;
        }

        public string Surname {
            get;
            set;
        }
        
        public string Forename1 {
            get;
            set;
        }
        
        public string Forename2 {
            get;
            set;
        }
        
        public string NINumber {
            get;
            set;
        }
        
        public string WorksNumber {
            get;
            set;
        }
        
        public string PayrollID {
            get;
            set;
        }
        
        public string FullName {
            get {
                // Joins Forename1 and Surname with a space only when Forename1 has text, so null
                // and "Lee" give "Lee" and both missing give an empty string.
                string name = this.Forename1;
                if ((string.IsNullOrEmpty(name) == false)) {
                    name = (name + " ");
                }
                name = (name + this.Surname);
                return name;
            }
        }
        
        public bool CanAction {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Alias of LoanStopDate; setting either one changes both.
        /// </summary>
        public System.DateTime EffectiveDate {
            get {
                return this.LoanStopDate;
            }
            set {
                this.LoanStopDate = value;
            }
        }
    }
}
