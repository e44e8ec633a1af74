/*
 * Mail item family for category RTI, in which the Subject holds a summary and a subtype joined by
 * its last ":". RTIMailItem is the abstract base: it splits the Subject into DisplaySummary and
 * SubType and leaves CanAction to subclasses. GenericNotificationMailItem holds lists of named
 * information and actions and is never actionable. RTINotifMailItem holds an employee's identity
 * and is actionable only for subtypes "1", "2" and "3". The XmlInclude attributes let
 * XmlSerializer handle both subclasses where RTIMailItem is the declared type.
 */
namespace ESubs.Model.Interfaces.Mailbox {
    using System;
    using System.Collections.Generic;
    using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

    public class GenericNotificationMailItem : RTIMailItem {
        public const string SubCategoryRoot = "Gen";

        public override bool CanAction {
            get {
                return false;
            }
        }

        public List<GenericInformation> Information { get; set; }

        public List<GenericAction> Action { get; set; }
    }

    public class GenericInformation {
        public string Name { get; set; }
        
        public string Value { get; set; }
    }

    public class GenericAction {
        public string Name { get; set; }
        
        public string Value { get; set; }
        
        public string PreviousValue { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericNotificationMailItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RTINotifMailItem))]
    public abstract class RTIMailItem : MailItem, IActionableMailItem {
        
        public const string CategoryName = "RTI";
        
        public const string SubCategoryDelimiter = ":";
        
        public RTIMailItem() : 
                base("RTI") {
        }
        
        public override FormCategory Category {
            get {
                return FormCategory.RTI;
            }
        }
        
        public override string FormType {
            get {
                return CategoryName;
            }
        }
        
        public override string DisplaySummary {
            get {
                // Returns the text before the last delimiter, e.g. Subject "Payment:2" gives
                // "Payment"; a null, empty or delimiter-free Subject is returned unchanged.
                if (string.IsNullOrEmpty(this.Subject) == false && GetDelimiterIndex(this.Subject) != -1) {
                    return this.Subject.Remove(GetDelimiterIndex(this.Subject));
                }
                return this.Subject;
            }
        }
        
        public string MessageText { get; set; }
        
        public string SubType {
            get {
                // Returns the text after the last delimiter: "Payment:2" gives "2". With no
                // delimiter the index is -1, so Remove(0, 0) returns the whole Subject.
                return this.Subject.Remove(0, GetDelimiterIndex(this.Subject) + 1);
            }
        }

        public static string GetSubType(string subject) {
            return subject.Remove(0, GetDelimiterIndex(subject) + 1);
        }
        
        /// <summary>
        /// LastIndexOf means "A:B:3" splits into summary "A:B" and subtype "3". A null subject
        /// gives -1, the same result as a subject with no delimiter.
        /// </summary>
        public static int GetDelimiterIndex(string subject) {
            if (subject != null) {
                return subject.LastIndexOf(SubCategoryDelimiter);
            }
            else {
                return -1;
            }
        }

        public string TaxDistrictRef { get; set; }
        
        public DateTime EffectiveDate { get; set; }

        public abstract bool CanAction { get; }
    }

    public class RTINotifMailItem : RTIMailItem, IEmployeeMailItem {
        
        public override bool CanAction {
            get {
                // "Payment:10" gives subtype "10" and so cannot be actioned. A Subject of "2" with
                // no delimiter yields subtype "2" and can be actioned.
                var subType = GetSubType(this.Subject);
                return (subType == "1" || subType == "2" || subType == "3");
            }
        }
        
        public string CorrelationID { get; set; }
        
        public string OriginalNINumber { get; set; }
        
        public string Title { get; set; }
        
        public string Surname { get; set; }
        
        public string Forename1 { get; set; }
        
        public string Forename2 { get; set; }
        
        public string NINumber { get; set; }
        
        public string WorksNumber { get; set; }
        
        public string PayrollID { get; set; }
        
        public string FullName {
            get {
                string name = this.Forename1;
                if ((string.IsNullOrEmpty(name) == false)) {
                    name = (name + " ");
                }
                name = (name + this.Surname);
                return name;
            }
        }
    }
}
