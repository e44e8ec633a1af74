/*
 * Mail item of category NOT holding employer-level notification content: header and body text, two
 * tax years, paired employer and business names, an incentive amount, and employer and office
 * references. It also carries nested Address, AgentDetails and HmrcOffice objects, and implements
 * IEmployerMailItem but not IActionableMailItem.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class NotificationMailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployerMailItem {
        
        public const string CategoryName = "NOT";
        
        /// <summary>
        /// Passes the same literal as CategoryName to the MailItem constructor; FormType returns
        /// CategoryName, so changing one without the other would make the two disagree.
        /// </summary>
        public NotificationMailItem() : 
                base("NOT") {
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.NOT;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public string Name {
            get;
            set;
        }
        
        public string HeaderText {
            get;
            set;
        }
        
        public string NotificationText {
            get;
            set;
        }
        
        public string FirstTaxYear {
            get;
            set;
        }
        
        public string SecondTaxYear {
            get;
            set;
        }
        
        public string EmployerName1 {
            get;
            set;
        }
        
        public string EmployerName2 {
            get;
            set;
        }
        
        public string BusinessName1 {
            get;
            set;
        }
        
        public string BusinessName2 {
            get;
            set;
        }
        
        /// <summary>
        /// Held as a string, not a number, so no arithmetic or format check is applied to it here.
        /// </summary>
        public string IncentiveAmount {
            get;
            set;
        }
        
        public string EmployerRef {
            get;
            set;
        }
        
        public string AORef {
            get;
            set;
        }
        
        public Address Address {
            get;
            set;
        }
        
        public AgentDetails AgentDetails {
            get;
            set;
        }
        
        public HmrcOffice HmrcOffice {
            get;
            set;
        }
    }
}
