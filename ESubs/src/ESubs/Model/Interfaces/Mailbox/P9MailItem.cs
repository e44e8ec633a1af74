/*
 * Mail item of category P9 carrying a new tax code for one employee, with its W1M1 flag, an
 * optional tax regime and the employee's identity fields. It mirrors the tax code part of
 * P6MailItem but checks the regime against P9.TaxCodeTypeTaxRegime, and it has no previous pay,
 * previous tax or form variant. CanAction is fixed at true.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;
    
    
    public class P9MailItem : ESubs.Model.Interfaces.Mailbox.MailItem, IEmployeeMailItem, IActionableMailItem {
        
        public const string CategoryName = "P9";
        
        public P9MailItem() : 
                base("P9") {
            // -1 marks the regime as unset, so NewTaxRegimeString shows "n/a" unless
            // P9.TaxCodeTypeTaxRegime declares -1.
            this.NewTaxRegime = -1;
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.P9;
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
                // Only an int matching a declared P9.TaxCodeTypeTaxRegime member is cast and shown
                // by name; any other value gives "n/a".
                if (System.Enum.IsDefined(typeof(P9.TaxCodeTypeTaxRegime), this.NewTaxRegime)) {
                    return ((P9.TaxCodeTypeTaxRegime)(this.NewTaxRegime)).ToString();
                }
                return "n/a";
            }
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
                // Joins Forename1 and Surname with one space only when Forename1 is non-empty, so
                // a null Forename1 with "Lee" gives "Lee".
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
    }
}
