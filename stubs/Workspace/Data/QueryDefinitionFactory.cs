// Stand-in for the framework's data query definitions (Sage.Data, Sage.Common.LinqExtensions): the
// queries a content part can show, each with its columns. They are read from the store's layers
// (see V7WorkspaceInfoRepository), files IM Content\<layer>\Queries\*.xml:
//   <QueryLibrary><Query Id="Customers" Caption="Customers"><Column Name="Balance" Type="System.Decimal" /></Query></QueryLibrary>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sage.MMS.SAA.Client;
using Sage.Workspace.Core;

namespace Sage.Common.LinqExtensions
{
    public class QueryColumnDescriptor
    {
        public string Name { get; set; }

        public Type ColumnType { get; set; }
    }
}

namespace Sage.Data.Queries
{
    /// <summary>Thrown when query definitions cannot be read.</summary>
    public class QueryCompilationException : Exception
    {
        public QueryCompilationException(string compilationErrorMessages)
            : base(compilationErrorMessages)
        {
            CompilationErrorMessages = compilationErrorMessages;
        }

        public string CompilationErrorMessages { get; }
    }
}

namespace Sage.Data
{
    using Sage.Common.LinqExtensions;

    public class QueryDefinition
    {
        public string Id { get; set; }

        public string Caption { get; set; }

        public Dictionary<string, QueryColumnDescriptor> ColumnDescriptors { get; } = new Dictionary<string, QueryColumnDescriptor>();
    }

    public static class QueryDefinitionFactory
    {
        private static Dictionary<string, QueryDefinition> _queries;

        /// <summary>The id and caption of each query.</summary>
        public static IDictionary<string, string> AvailableQueries
        {
            get { return Queries.ToDictionary(q => q.Key, q => q.Value.Caption); }
        }

        private static Dictionary<string, QueryDefinition> Queries
        {
            get
            {
                if (_queries == null)
                {
                    Refresh();
                }

                return _queries;
            }
        }

        public static bool TryCreateNew(out QueryDefinition queryDefinition, string id)
        {
            queryDefinition = id != null && Queries.TryGetValue(id, out var query) ? query : null;
            return queryDefinition != null;
        }

        /// <summary>Reads the query definitions again; a file that cannot be read is reported in a QueryCompilationException.</summary>
        public static void Refresh()
        {
            var queries = new Dictionary<string, QueryDefinition>(StringComparer.OrdinalIgnoreCase);
            var errors = new List<string>();
            foreach (var layer in V7WorkspaceInfoRepository.Layers)
            {
                var directory = Path.Combine(Paths.RootPath, V7WorkspaceInfoRepository.IM_CONTENT, layer, "Queries");
                var files = Directory.Exists(directory) ? Directory.GetFiles(directory, "*.xml").OrderBy(f => f) : Enumerable.Empty<string>();
                foreach (var file in files)
                {
                    try
                    {
                        foreach (var element in XDocument.Load(file).Root.Elements("Query"))
                        {
                            var query = new QueryDefinition { Id = (string)element.Attribute("Id"), Caption = (string)element.Attribute("Caption") };
                            foreach (var column in element.Elements("Column"))
                            {
                                var name = (string)column.Attribute("Name");
                                query.ColumnDescriptors.Add(name, new QueryColumnDescriptor { Name = name, ColumnType = Type.GetType((string)column.Attribute("Type"), true) });
                            }

                            if (!queries.ContainsKey(query.Id))
                            {
                                queries.Add(query.Id, query);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        errors.Add(file + ": " + ex.Message);
                    }
                }
            }

            _queries = queries;
            if (errors.Count > 0)
            {
                throw new Queries.QueryCompilationException(string.Join(Environment.NewLine, errors));
            }
        }
    }

    public enum ChartFieldType
    {
        Unknown,
        Series,
        SeriesAndFilter,
        FilterOnly
    }

    public static class ChartFieldTypeHelper
    {
        private static readonly Type[] ChartDataTypes =
        {
            typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal), typeof(DateTime)
        };

        /// <summary>Numbers and dates (nullable or not) can be charted.</summary>
        public static bool IsChartDataType(Type type)
        {
            return type != null && ChartDataTypes.Contains(Nullable.GetUnderlyingType(type) ?? type);
        }
    }

    /// <summary>Reads and writes content-part configurations (as ContentPartConfigHelper).</summary>
    public static class ConfigHelper
    {
        public static object ParseConfig(System.Xml.XmlElement element, Type configType)
        {
            return ContentPartConfigHelper.ParseConfig(element, configType);
        }

        public static System.Xml.XmlElement SerializeConfig(object config, Type configType)
        {
            return ContentPartConfigHelper.SerializeConfig(config, configType);
        }
    }
}
