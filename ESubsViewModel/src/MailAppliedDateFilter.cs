namespace ESubs.ViewModel
{
    using System.Collections.Generic;

    using ESubs.Model.Interfaces;

    /// <summary>
    /// Filters applied mail by the day it was applied, over the periods of the submission date
    /// filter. "earlier than 30 days ago" is left out: it is about HMRC's records of submissions.
    /// </summary>
    public class MailAppliedDateFilter : Filter<MailLogEntry>
    {
        private readonly SubmissionDateFilter _dateFilter = new SubmissionDateFilter();

        public override List<string> FilterValues
        {
            get { return _dateFilter.FilterValues.FindAll(value => value != SubmissionDateFilter.Expired); }
        }

        /// <summary>
        /// Each entry stands in the date filter as a submission dated on its applied date.
        /// </summary>
        public override void ApplySelectedFilter(List<MailLogEntry> items)
        {
            var dates = items.ConvertAll(e => new SubmissionStateData { Date = e.AppliedDate });
            var kept = new List<SubmissionStateData>(dates);

            _dateFilter.SelectedFilterValue = this.SelectedFilterValue;
            _dateFilter.ApplySelectedFilter(kept);

            var keptItems = kept.ConvertAll(d => items[dates.IndexOf(d)]);
            items.Clear();
            items.AddRange(keptItems);
        }
    }
}
