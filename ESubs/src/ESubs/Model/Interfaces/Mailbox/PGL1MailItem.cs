/*
 * Mail item of category PGL1 recording a loan start date for one employee, along with the
 * employee's identity fields. EffectiveDate has no storage of its own: it reads and writes
 * LoanStartDate, so code using the shared EffectiveDate sees the same value as code using the
 * form-specific name. CanAction is fixed at true.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class PGL1MailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployeeMailItem, IActionableMailItem {
        
        public const string CategoryName = "PGL1";
        
        public PGL1MailItem() : 
                base("PGL1") {
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.PGL1;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public System.DateTime LoanStartDate {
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
                // Gives "Forename1 Surname" and drops the space when Forename1 is null or empty;
                // Title and Forename2 are not used.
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
        /// Alias of LoanStartDate; setting either one changes both.
        /// </summary>
        public System.DateTime EffectiveDate {
            get {
                return this.LoanStartDate;
            }
            set {
                this.LoanStartDate = value;
            }
        }
        
        /// <summary>
        /// Uses reflection to find the enum field named by val and returns the Name given in its
        /// XmlEnumAttribute.
        /// </summary>
        private static string GetXmlAttrNameFromEnumValue<T>(T val) {
            System.Xml.Serialization.XmlEnumAttribute attr = val.GetType().GetField(System.Enum.GetName(typeof(T), val)).GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), false)[0] as System.Xml.Serialization.XmlEnumAttribute;
            if ((attr != null)) {
                return attr.Name;
            }
            else {
                return null;
            }
        }
    }
}
