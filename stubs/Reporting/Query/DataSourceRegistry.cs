// Stand-in for the query engine's data-source registry (Sage.Query.Engine): the data sources and
// aliases registered in this process, each source a data provider created from its type and
// assembly file and given its configuration.
using System;
using System.Collections.Generic;
using System.Reflection;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine
{
    public class DataSourceRegistry
    {
        private readonly Dictionary<string, IDataProvider> _sources = new Dictionary<string, IDataProvider>();
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();

        public static DataSourceRegistry Current { get; } = new DataSourceRegistry();

        /// <summary>
        /// The data source registered under the name or under the source an alias of that name
        /// points to; null when there is none.
        /// </summary>
        public IDataProvider this[string name]
        {
            get
            {
                lock (_sources)
                {
                    return _sources.TryGetValue(_aliases.TryGetValue(name, out string target) ? target : name, out IDataProvider provider) ? provider : null;
                }
            }
        }

        public void Register(string name, string dataProvider, string fileName, object configuration)
        {
            IDataProvider provider = (IDataProvider)Activator.CreateInstance(Assembly.LoadFrom(fileName).GetType(dataProvider, true));
            provider.Configuration = configuration;
            lock (_sources)
            {
                _sources.Add(name, provider);
            }
        }

        public void Unregister(string name)
        {
            lock (_sources)
            {
                if (!_sources.Remove(name))
                {
                    throw new ArgumentException($"Data source [{name}] is not registered.", nameof(name));
                }
            }
        }

        public void RegisterAlias(string alias, string name)
        {
            lock (_sources)
            {
                _aliases[alias] = name;
            }
        }
    }
}
