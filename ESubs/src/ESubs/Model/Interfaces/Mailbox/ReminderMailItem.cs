/*
 * Mail item of category AR at employer level: Liability entries as plain strings, a DueDate,
 * employer and office references, and nested Address, AgentDetails and HmrcOffice objects. It
 * implements IEmployerMailItem but not IActionableMailItem, so it defines no CanAction or
 * EffectiveDate.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using System.Xml.Serialization;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class ReminderMailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployerMailItem {
        
        public const string CategoryName = "AR";
        
        public ReminderMailItem() : 
                base("AR") {
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.AR;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public string[] Liability {
            get;
            set;
        }
        
        /// <summary>
        /// DateTime is a value type, so an unset DueDate is DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime DueDate {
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
