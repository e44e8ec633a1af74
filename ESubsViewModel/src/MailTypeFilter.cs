/*
 * Narrows a list of mail log entries in place to one form category chosen by a display string.
 * FilterValues offers six strings with "all" first. ApplySelectedFilter matches
 * SelectedFilterValue against the same constants and removes every entry whose Category differs.
 * The offered strings and the matched strings must therefore stay identical.
 */
namespace ESubs.ViewModel
{
    using System.Collections.Generic;

    using ESubs.Model.Interfaces;
    using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;

    public class MailTypeFilter : Filter<MailLogEntry>
    {
        /// <summary>
        /// Filter for all mail items
        /// </summary>
        public const string All = "all";

        /// <summary>
        /// Filter for P6/P6B responses
        /// </summary>
        public const string P6 = "P6/P6B";

        /// <summary>
        /// Filter for P9 responses
        /// </summary>
        public const string P9 = "P9";

        /// <summary>
        /// Filter for SL1 responses
        /// </summary>
        public const string SL1 = "SL1";

        /// <summary>
        /// Filter for SL2 responses
        /// </summary>
        public const string SL2 = "SL2";

        /// <summary>
        /// Filter for rti notifications
        /// </summary>
        public const string RTI = "RTI";

        /// <summary>
        /// A new list is built on each read, so callers may change the returned list without
        /// affecting the filter.
        /// </summary>
        public override List<string> FilterValues
        {
            get
            {
                return new List<string>
                {
                    All,
                    P6,
                    P9,
                    SL1,
                    SL2,
                    RTI
                };
            }
        }

        /// <summary>
        /// Changes the caller's list rather than returning a new one; for example, with P9
        /// selected, a list of [P9, SL1, P9] becomes [P9, P9].
        /// </summary>
        public override void ApplySelectedFilter(List<MailLogEntry> items)
        {
            switch (this.SelectedFilterValue)
            {
                case P6:
                    {
                        // The P6/P6B option keeps only the single combined P6P6B category.
                        items.RemoveAll(e => e.Category != FormCategory1.P6P6B); break;
                    }
                case P9:
                    {
                        items.RemoveAll(e => e.Category != FormCategory1.P9); break;
                    }
                case SL1:
                    {
                        items.RemoveAll(e => e.Category != FormCategory1.SL1); break;
                    }
                case SL2:
                    {
                        items.RemoveAll(e => e.Category != FormCategory1.SL2); break;
                    }
                case RTI:
                    {
                        items.RemoveAll(e => e.Category != FormCategory1.RTI); break;
                    }
                // The value "all", a null selection or any unlisted string falls through to here
                // and leaves the list untouched.
                default:
                    {
                        break;
                    }
            }
        }
    }
}
