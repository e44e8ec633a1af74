namespace ESubs.ViewModel
{
    using System.Collections.Generic;

    using ESubs.Model.Interfaces;

    /// <summary>
    /// Filters submissions by outcome. The constants read as phrase endings, as in "with a
    /// successful result", and must match the case labels.
    /// </summary>
    public class SubmissionStatusFilter : Filter<SubmissionStateData>
    {
        #region constant strings

        /// <summary>
        ///     const string filter value for any
        /// </summary>
        public const string Any = "any";

        /// <summary>
        ///     const string filter value for successful
        /// </summary>
        public const string Successful = "a successful";

        /// <summary>
        ///     const string filter value for unknown
        /// </summary>
        public const string InProgress = "an unknown";

        /// <summary>
        ///     const string filter value for failed
        /// </summary>
        public const string Failed = "a failed";

        #endregion

        #region Filter overrides

        /// <summary>
        ///     Gets the filter values.
        /// </summary>
        /// <value>The filter values.</value>
        public override List<string> FilterValues
        {
            get { return new List<string> { Any, Successful, InProgress, Failed }; }
        }

        /// <summary>
        ///     Applies the selected filter.
        /// </summary>
        /// <param name="items">The items.</param>
        public override void ApplySelectedFilter(List<SubmissionStateData> items)
        {
            switch (this.SelectedFilterValue)
            {
                case Successful:
                    items.RemoveAll(e => e.Status != SubmissionResult.Success);
                    break;
                case InProgress:
                    // "an unknown" keeps only Unknown and does not keep GovError, unlike the
                    // details view's unknown flag.
                    items.RemoveAll(e => e.Status != SubmissionResult.Unknown);
                    break;
                case Failed:
                    items.RemoveAll(e => e.Status != SubmissionResult.Failed);
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
