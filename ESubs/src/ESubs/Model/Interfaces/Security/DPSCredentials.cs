/*
 * Plain settings holder for a login: Username, Password, an IsTest flag, tax district and
 * reference, and company name, with no behaviour.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    public class DPSCredentials {
        
        public bool IsTest { get; set; }
        
        public string Username { get; set; }
        
        public string Password { get; set; }
        
        public string TaxDistrict { get; set; }
        
        public string TaxReference { get; set; }
        
        public string CompanyName { get; set; }
    }
}
