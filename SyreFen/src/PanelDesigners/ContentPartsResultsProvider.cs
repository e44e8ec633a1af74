/*
 * Supplies search results for an Intellibox by matching the search term against the Ids of the
 * repository's views. Each view is first copied into a ContentPartInfo holding its caption, Id and
 * type.
 */
namespace SyreFen.PanelDesigners
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using SyreFen.HelperClasses;
    using SyreFen.ExtensionMethods;

    using Sage.Workspace.Core;

    using EvviVel.Controls;

    public class ContentPartsResultsProvider : IIntelliboxResultsProvider
    {
        // This does the search of the available ContentParts and returns the results.
        public IEnumerable<object> DoSearch(string searchTerm, int maxResults, object extraInfo)
        {
            // Keyed by the repository's own dictionary key, which the results below are ordered
            // by.
            var viewResults = WorkspaceHelper.Repository.Views.ToDictionary(x => x.Key, y => new ContentPartInfo() { Caption = y.Value.Caption, Id = y.Value.Id, Type = y.Value.Type });

            // Each result is a key/ContentPartInfo pair boxed as object, not a bare
            // ContentPartInfo. Matching uses OrdinalIgnoreCase, so "chart" matches an Id such as
            // "SalesCHART".
            var results = viewResults.ToList().Where(p => p.Value.Id.Contains(searchTerm, StringComparison.OrdinalIgnoreCase))
                .OrderBy(x => x.Key).Cast<object>();

            return results;
        }

    }
}
