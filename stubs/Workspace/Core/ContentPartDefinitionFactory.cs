// Stand-in for the framework's content-part definitions (Sage.Workspace.Core): for a view of the
// store, the columns of its query and the columns it shows.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Sage.Common.LinqExtensions;
using Sage.Data;
using Schema.V7_0;

namespace Sage.Workspace.Core
{
    public class ContentPartInfo
    {
        public string Id { get; set; }

        public string Caption { get; set; }

        public string Type { get; set; }
    }

    public class ContentPartDataDefinition
    {
        public IEnumerable<QueryColumnDescriptor> AvailableColumns { get; set; }

        public StringCollection AvailableColumnNames { get; } = new StringCollection();

        public StringCollection IncludedColumnNames { get; } = new StringCollection();
    }

    public interface IContentPartDefinition
    {
        ContentPartDataDefinition Definition { get; }

        void DefaultConfigureInstance(View view);
    }

    public class ContentPartDefinitionFactory
    {
        private readonly V7WorkspaceInfoRepository _repository;

        public ContentPartDefinitionFactory(string rootPath, V7WorkspaceInfoRepository repository)
        {
            _repository = repository;
        }

        public IContentPartDefinition CreateNew(string id)
        {
            return CreateNew(id, null);
        }

        /// <summary>The definition of the store's view of that id; null when the view or its query is missing.</summary>
        public IContentPartDefinition CreateNew(string id, object instanceData)
        {
            if (id == null || !_repository.Views.TryGetValue(id, out var view))
            {
                return null;
            }

            var definition = new ContentPartDefinition();
            definition.DefaultConfigureInstance(view);
            return definition.Query == null ? null : definition;
        }

        private class ContentPartDefinition : IContentPartDefinition
        {
            public ContentPartDataDefinition Definition { get; private set; }

            public QueryDefinition Query { get; private set; }

            public void DefaultConfigureInstance(View view)
            {
                var type = (view.Type ?? string.Empty).Trim();
                var configType = type.Equals("Chart", StringComparison.OrdinalIgnoreCase) ? typeof(ChartContentPartConfig)
                    : type.Equals("Details", StringComparison.OrdinalIgnoreCase) ? typeof(DetailsContentPartConfig)
                    : typeof(ListContentPartConfig);
                var config = (SortableContentPartConfig)ContentPartConfigHelper.ParseConfig(view.Any, configType);
                QueryDefinitionFactory.TryCreateNew(out var query, config.DefinitionId);
                Query = query;
                Definition = new ContentPartDataDefinition { AvailableColumns = query?.ColumnDescriptors.Values.ToList() };
                if (query != null)
                {
                    Definition.AvailableColumnNames.AddRange(query.ColumnDescriptors.Keys.ToArray());
                }

                var included = (config as ListContentPartConfig)?.Columns?.Where(c => !c.IsAlwaysHidden).Select(c => c.FieldName)
                    ?? (config as ChartContentPartConfig)?.SeriesDataFields?.Where(f => f != null && !f.IsAlwaysHidden).Select(f => f.FieldName)
                    ?? Enumerable.Empty<string>();
                Definition.IncludedColumnNames.AddRange(included.ToArray());
            }
        }
    }
}
