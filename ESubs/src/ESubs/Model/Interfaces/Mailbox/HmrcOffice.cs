/*
 * Plain data holder for an office's Name, Reference, Number, Address and Telephone, carried as a
 * nested object by NotificationMailItem and ReminderMailItem.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System.Xml.Serialization;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class HmrcOffice {
        
        public string Name { get; set; }
        
        public string Reference { get; set; }
        
        public string Number { get; set; }
        
        public Address Address { get; set; }
        
        public string Telephone { get; set; }
    }
}
