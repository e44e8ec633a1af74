/*
 * Event argument payloads for incoming mail: completion carries the fetched MailItem list and an
 * error message, a change event carries the affected items, an error event a message, and progress
 * a percentage with the mail type.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using System.Collections.Generic;
    
    
    public class IncomingMailCompleteEventArgs : System.EventArgs {
        
        public List<MailItem> Data { get; set; }
        
        public string ErrorMessage { get; set; }
    }
    
    public class MailChangedEventArgs : System.EventArgs {
        
        public List<MailItem> Data { get; set; }
    }
    
    public class MailErrorEventArgs : System.EventArgs {
        
        public string Message { get; set; }
    }
    
    public class IncomingMailProgressEventArgs : System.EventArgs {
        
        public int ProgressPercentage { get; set; }
        
        public string MailType { get; set; }
    }
}
