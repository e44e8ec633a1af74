/*
 * Mail item of category P6 describing a tax code change for one employee: the new code, its W1M1
 * flag, an optional tax regime, optional previous pay and tax, and the employee's identity fields.
 * Read-only String properties sit beside the raw values and turn unset or unknown values into
 * "n/a" for display. Type tells the P6 and P6B variants apart, and CanAction is fixed at true.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class P6MailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployeeMailItem, IActionableMailItem {
        
        public const string CategoryName = "P6";
        
        public P6MailItem() : 
                base("P6") {
            // -1 marks the regime as unset, so a fresh item shows "n/a" from NewTaxRegimeString
            // unless P6.TaxCodeTypeTaxRegime declares a member with value -1.
            this.NewTaxRegime = -1;
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.P6;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public string NewTaxCode {
            get;
            set;
        }
        
        public bool NewTaxCodeW1M1 {
            get;
            set;
        }
        
        /// <summary>
        /// Kept apart from NewTaxRegime; NewTaxRegimeString ignores this flag and checks only the
        /// int value.
        /// </summary>
        public bool NewTaxRegimeSpecified {
            get;
            set;
        }
        
        public int NewTaxRegime {
            get;
            set;
        }
        
        public string NewTaxRegimeString {
            get {
                // Only an int that matches a declared P6.TaxCodeTypeTaxRegime member is cast and
                // shown by member name; any other value gives "n/a".
                if (System.Enum.IsDefined(typeof(P6.TaxCodeTypeTaxRegime), this.NewTaxRegime)) {
                    return ((P6.TaxCodeTypeTaxRegime)(this.NewTaxRegime)).ToString();
                }
                return "n/a";
            }
        }
        
        public bool HasPreviousPay {
            get;
            set;
        }
        
        public string PreviousPayString {
            get {
                // HasPreviousPay gates the value: when false, "n/a" is shown even if PreviousPay
                // holds a number. Otherwise the decimal is formatted in the current culture, e.g.
                // 1234.50m gives "1234.50" where the separator is a point.
                if ((this.HasPreviousPay == false)) {
                    return "n/a";
                }
                return this.PreviousPay.ToString();
            }
        }
        
        public decimal PreviousPay {
            get;
            set;
        }
        
        public bool HasPreviousTax {
            get;
            set;
        }
        
        public string PreviousTaxString {
            get {
                if ((this.HasPreviousTax == false)) {
                    return "n/a";
                }
                return this.PreviousTax.ToString();
            }
        }
        
        public decimal PreviousTax {
            get;
            set;
        }
        
        public P6MailItem.P6FormType Type {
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
                // Title and Forename2 are left out: "Ann" and "Lee" give "Ann Lee", a null or
                // empty Forename1 gives just "Lee" with no leading space, and both missing give an
                // empty string.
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
        
        public System.DateTime EffectiveDate {
            get;
            set;
        }

        public enum P6FormType {
            P6,
            P6B
        }
    }
}
