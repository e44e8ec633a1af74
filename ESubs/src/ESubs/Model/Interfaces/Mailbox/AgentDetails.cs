/*
 * Plain data holder for an agent's Name, AgentID and postal Address; NotificationMailItem and
 * ReminderMailItem each carry one.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System.Xml.Serialization;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class AgentDetails {
        
        public string Name { get; set; }
        
        public string AgentID { get; set; }
        
        public Address Address { get; set; }
    }
}
