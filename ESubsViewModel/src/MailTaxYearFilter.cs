namespace ESubs.ViewModel
{
    using System;
    using System.Collections.Generic;

    using ESubs.Model.Interfaces;

    /// <summary>
    /// Filters applied mail by the tax year it is for, named by the year the tax year ends in, as
    /// the log holds it: the current tax year and the six before it.
    /// </summary>
    public class MailTaxYearFilter : Filter<MailLogEntry>
    {
        /// <summary>
        /// Filter for all tax years
        /// </summary>
        public const string All = "all";

        private const int YearCount = 7;

        public override List<string> FilterValues
        {
            get
            {
                // A tax year ends on 5 April, so from 6 April on, the current one ends next year.
                DateTime today = DateTime.Today;
                int currentYearEnd = today < new DateTime(today.Year, 4, 6) ? today.Year : today.Year + 1;

                var values = new List<string> { All };
                for (int year = currentYearEnd; year > currentYearEnd - YearCount; year--)
                {
                    values.Add(year.ToString());
                }

                return values;
            }
        }

        public override void ApplySelectedFilter(List<MailLogEntry> items)
        {
            if (this.SelectedFilterValue != All)
            {
                items.RemoveAll(e => e.TaxYearEnd != this.SelectedFilterValue);
            }
        }
    }
}
