// The host's side of the mailbox: the mail it keeps for the module (each category's items and the highest sequence
// number fetched), and the actions that apply a notice to its employees. An action finds the employee's records in
// the sample data by NI number (a NINO notice by the old one) and writes the notice's values into each of them, so
// the providers serve them from then on; a notice for an NI number the data does not hold fails with the host's
// "employee not found" error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubsHost
{
    /// <summary>
    /// Serves the module's mail in both directions: SetState stores incoming items,
    /// InitialiseCurrentData selects one category for the iterator (MoveFirst, MoveNext,
    /// CurrentItem), and GetActioner hands out actions that write notices into the sample data.
    /// </summary>
    public class HostMail : IIncomingFormCategoryStateDataProvider1, IIncomingFormStateDataProvider1, IIncomingNotificationData, IIterator1
    {
        /// <summary>
        /// The notice names Actions answers true for; the match is exact and case-sensitive.
        /// </summary>
        private static readonly string[] ActionNames = { "IP6Action2", "IP6BAction2", "IP9Action1", "ISL1Action2", "ISL2Action1", "IPGL1Action1", "IPGL2Action1", "INVRAction1" };

        private readonly XElement _data;
        /// <summary>
        /// Every kept item; SetState keeps at most one per category and ID pair.
        /// </summary>
        private readonly List<IIncomingFormState1> _mail = new List<IIncomingFormState1>();
        /// <summary>
        /// Highest ID passed to SetState per category, deleted items included.
        /// </summary>
        private readonly Dictionary<FormCategory, int> _highWatermarks = new Dictionary<FormCategory, int>();
        /// <summary>
        /// Starts empty, so MoveFirst returns false until InitialiseCurrentData selects a category.
        /// </summary>
        private List<IIncomingFormState1> _current = new List<IIncomingFormState1>();
        private int _index;

        public HostMail(XElement data)
        {
            _data = data;
        }

        public IIncomingFormState1 CurrentItem
        {
            // Valid only after MoveFirst or MoveNext returned true; otherwise the list indexer
            // throws.
            get { return _current[_index]; }
        }

        public IIterator1 Iterator
        {
            get { return this; }
        }

        public int get_HighWatermark(ref FormCategory category)
        {
            int watermark;
            // A category that has had no SetState yet answers 0.
            return _highWatermarks.TryGetValue(category, out watermark) ? watermark : 0;
        }

        public void InitialiseCurrentData(ref FormCategory category)
        {
            // A ref parameter cannot be captured by a lambda, so the category is copied first.
            var selected = category;
            // FindAll returns a new list, so items set later are not iterated until this is called
            // again. The index is not reset here; MoveFirst does that.
            _current = _mail.FindAll(m => m.Category == selected);
        }

        public bool MoveFirst()
        {
            _index = 0;
            return _current.Count > 0;
        }

        public bool MoveNext()
        {
            return ++_index < _current.Count;
        }

        /// <summary>Keeps a new or changed item; an item to be deleted is dropped.</summary>
        public bool SetState(ref IIncomingFormState1 state)
        {
            // Copied for the same reason as the category in InitialiseCurrentData: the lambda
            // cannot capture a ref parameter.
            var item = state;
            // Removing first makes a repeated ID replace the older item instead of duplicating it.
            _mail.RemoveAll(m => m.Category == item.Category && m.ID == item.ID);
            if (item.State != FormState1.formStateTobeDeleted)
            {
                _mail.Add(item);
            }
            int watermark;
            // A missing entry leaves the watermark at 0. Example: with 5 stored, ID 3 keeps 5 and
            // ID 7 raises it to 7.
            _highWatermarks.TryGetValue(item.Category, out watermark);
            _highWatermarks[item.Category] = Math.Max(watermark, item.ID);
            return true;
        }

        public bool Actions(ref string interfaceName)
        {
            return ActionNames.Contains(interfaceName);
        }

        public IIncomingNotificationAction GetActioner(ref string interfaceName)
        {
            // Each call returns a new action over the same data element, so its writes are what
            // the providers serve next.
            return new HostNoticeAction(_data, interfaceName);
        }
    }

    /// <summary>The host's action for one notice: the module sets the notice's values, Action applies them.</summary>
    public class HostNoticeAction : IIncomingNotificationAction, IP6Action2, IP6BAction2, IP9Action1, ISL1Action2, ISL2Action1, IPGL1Action1, IPGL2Action1, INVRAction1
    {
        private readonly XElement _data;
        private readonly string _interfaceName;

        public HostNoticeAction(XElement data, string interfaceName)
        {
            _data = data;
            _interfaceName = interfaceName;
        }

        /// <summary>
        /// Filled by Action from the first matching record, not by the module.
        /// </summary>
        public string ActionedBy { get; private set; }
        public DateTime DateOfBirth { get; private set; }
        public long Reference { get; private set; }
        public DateTime EffectiveDate { get; set; }
        public string Title { get; set; }
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string NiNumber { get; set; }
        public string TaxCode { get; set; }
        public bool Wk1Mth1 { get; set; }
        public decimal PreviousPay { get; set; }
        public decimal PreviousTax { get; set; }
        public int PlanType { get; set; }
        public DateTime SLStartDate { get; set; }
        public DateTime SLStopDate { get; set; }
        public DateTime PGLStartDate { get; set; }
        public DateTime PGLStopDate { get; set; }
        public string PayrollID { get; set; }
        public string OldNiNumber { get; set; }
        public string NewNiNumber { get; set; }

        public bool Action(ref IIncomingNotifActionErrorReceiver errorReceiver)
        {
            // A NINO notice finds the employee under the old number, then writes the new one.
            var nino = _interfaceName == "INVRAction1" ? OldNiNumber : NiNumber;
            var employees = _data.Descendants("EmployeeData").Where(e => (string)e.Element("NINO") == nino).ToList();
            if (employees.Count == 0)
            {
                var name = "IActionErrEmployeeNotFound1";
                IIncomingNotifActionError error = new HostActionError();
                // The error object is applied only when the receiver says it takes this error
                // name.
                if (errorReceiver.Receives(ref name))
                {
                    errorReceiver.Apply(ref name, ref error);
                }
                return false;
            }

            // Read from the first match; the explicit casts throw if that record lacks these
            // elements.
            Reference = (long)employees[0].Element("Reference");
            DateOfBirth = (DateTime)employees[0].Element("DateOfBirth");
            ActionedBy = Environment.UserName;
            // Values go to the parent of each EmployeeData, so one update reaches every descendant
            // of that record with the value's name.
            foreach (var record in employees.Select(e => e.Parent))
            {
                foreach (var value in Values())
                {
                    var targets = record.Descendants(value.Key).ToList();
                    if (targets.Count == 0)
                    {
                        // With no existing element, the value becomes a direct child of the
                        // record. The ForEach below then has nothing to do.
                        record.SetElementValue(value.Key, HostProvider.Text(value.Value));
                    }
                    targets.ForEach(t => t.Value = HostProvider.Text(value.Value));
                }
            }
            return true;
        }

        /// <summary>The values of the notice, under the names of the host's data.</summary>
        private Dictionary<string, object> Values()
        {
            switch (_interfaceName)
            {
                case "ISL1Action2":
                    // The plan number is cast to the enum, so Text writes its name, and
                    // HostProvider's Enum.Parse reads it back.
                    return new Dictionary<string, object> { { "StudentLoanPlanType", (StudentLoanPlanType)PlanType }, { "StudentLoanStartDate", SLStartDate } };
                case "ISL2Action1":
                    return new Dictionary<string, object> { { "StudentLoanStopDate", SLStopDate } };
                case "IPGL1Action1":
                    return new Dictionary<string, object> { { "PostgradLoanStartDate", PGLStartDate } };
                case "IPGL2Action1":
                    return new Dictionary<string, object> { { "PostgradLoanStopDate", PGLStopDate } };
                case "INVRAction1":
                    return new Dictionary<string, object> { { "NINO", NewNiNumber } };
                default:
                    // Covers IP6Action2, IP6BAction2 and IP9Action1. Wk1Mth1 is written through
                    // XmlConvert as "true" or "false".
                    return new Dictionary<string, object> { { "TaxCode", TaxCode }, { "TaxCodeBasisNonCumulative", Wk1Mth1 } };
            }
        }
    }

    public class HostActionError : IIncomingNotifActionError
    {
        public string Description { get; set; }
    }
}
