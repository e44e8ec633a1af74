namespace ESubs.ViewModel
{
    using System.Collections.Generic;

    using ESubs.Model.Interfaces;

    /// <summary>
    /// Filters by form-type description, so the descriptions must be unique and must never equal
    /// "all".
    /// </summary>
    public class SubmissionTypeFilter : Filter<SubmissionStateData>
    {
        #region constant strings

        /// <summary>
        ///     const string filter value for all
        /// </summary>
        public const string All = "all";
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
                // Choices come from the composite form types, with "all" placed first at index 0.
                List<string> submissionTypes =
                    new List<string>(SubmissionStateData.CompositeFormTypes.ConvertAll(t => t.Description));

                submissionTypes.Insert(0, All);

                return submissionTypes;
            }
        }

        /// <summary>
        ///     Applies the selected filter.
        /// </summary>
        /// <param name="items">The items.</param>
        public override void ApplySelectedFilter(List<SubmissionStateData> items)
        {
            if (this.SelectedFilterValue != All)
            {
                // The comparison uses the description text, not the type, so renaming a
                // description changes what matches.
                items.RemoveAll(e => e.CompositeFormType.Description != this.SelectedFilterValue);
            }
        }

        #endregion
    }
}
