namespace ESubs.ViewModel
{
    using System;
    using System.Collections.Generic;

    using ESubs.Model.Interfaces;

    /// <summary>
    /// Filters submissions by date, comparing calendar days only and ignoring time of day.
    /// </summary>
    public class SubmissionDateFilter : Filter<SubmissionStateData>
    {
        #region constant strings

        /// <summary>
        ///     const string filter value for any
        /// </summary>
        public const string AnyTime = "any time";

        /// <summary>
        ///     const string filter value for today
        /// </summary>
        public const string Today = "today";

        /// <summary>
        ///     const string filter value for any time in the last week, inclusive of today
        /// </summary>
        public const string LastWeek = "the last week";

        /// <summary>
        ///     const string filter value for any time in the last month, inclusive of today
        /// </summary>
        public const string LastMonth = "the last month";

        /// <summary>
        ///     const string filter value for any time in the last 6 months, inclusive of today
        /// </summary>
        public const string Last6Months = "the last 6 months";

        /// <summary>
        ///     const string filter value for any time in the last year, inclusive of today
        /// </summary>
        public const string LastYear = "the last year";

        /// <summary>
        ///     const string filter value for showing submissions that have an unknown status, and are past HMRC
        ///     keeping a record of the submission
        /// </summary>
        public const string Expired = "earlier than 30 days ago";
        #endregion

        #region Filter overrides

        /// <summary>
        ///     Gets the filter values.
        /// </summary>
        /// <value>The filter values.</value>
        public override List<string> FilterValues
        {
            get
            {
                return new List<string>
                    {
                        AnyTime, 
                        Today, 
                        LastWeek, 
                        LastMonth, 
                        Last6Months, 
                        LastYear, 
                        Expired 
                    };
            }
        }

        /// <summary>
        ///     Applies the selected filter.
        /// </summary>
        /// <param name="items">The items.</param>
        public override void ApplySelectedFilter(List<SubmissionStateData> items)
        {
            // Today is read once, so every comparison in one pass uses the same day even across
            // midnight.
            DateTime today = DateTime.Today;

            switch (this.SelectedFilterValue)
            {
                case Today:
                    items.RemoveAll(e => e.Date.Date != today);
                    break;
                case LastWeek:
                    // Seven days including today. For example, on the 10th this keeps dates from
                    // the 4th onwards.
                    items.RemoveAll(e => e.Date.Date < today.AddDays(-6));
                    break;
                case LastMonth:
                    // One calendar month including today. For example, on 15 March this keeps
                    // dates from 16 February onwards.
                    items.RemoveAll(e => e.Date.Date < today.AddMonths(-1).AddDays(1));
                    break;
                case Last6Months:
                    items.RemoveAll(e => e.Date.Date < today.AddMonths(-6).AddDays(1));
                    break;
                case LastYear:
                    items.RemoveAll(e => e.Date.Date < today.AddYears(-1).AddDays(1));
                    break;
                case Expired:
                    // Keeps only entries dated 30 or more days back, whatever their status. For
                    // example, on the 31st this keeps entries dated the 1st or earlier.
                    items.RemoveAll(e => e.Date.Date > today.AddDays(-30));
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
