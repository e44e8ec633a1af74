/*
 * Pairs a report with a selection flag for a report picker, and raises PropertyChanged when the
 * flag is set.
 */
using System.ComponentModel;
using Report = Schema.Reports.V7_0.Report;

namespace SyreFen.Reports
{
    /// <summary>
    /// Wraps one report with the selected flag used by a report picker.
    /// </summary>
    public class ReportSelector
    {
        private bool _selected;

        /// <summary>
        /// The constructor sets the field directly, so no change event is raised.
        /// </summary>
        public ReportSelector(Report report, bool selected)
        {
            Report = report;
            _selected = selected;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Report Report { get; set; }

        public string Caption
        {
            // Caption is empty when no report is set.
            get { return Report != null ? Report.Caption : string.Empty; }
        }

        /// <summary>
        /// Listeners watch for "ReportSelected".
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }

            set
            {
                // The event is raised on every set, even when the value does not change.
                _selected = value;
                if (PropertyChanged != null)
                {
                    // The event is raised with the name "ReportSelected", not "Selected", so
                    // listeners must compare against that string.
                    PropertyChanged(this, new PropertyChangedEventArgs("ReportSelected"));
                }
            }
        }
    }
}
