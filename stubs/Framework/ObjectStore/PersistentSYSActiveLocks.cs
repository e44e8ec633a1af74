// Stand-in for the object store's collection of active record locks
// (Sage.ObjectStore.PersistentSYSActiveLocks): the locks kept in the site data, filtered by the
// query's filters; a lock's Delete releases it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sage.MMS.SAA.Client;

namespace Sage.ObjectStore
{
    public class PersistentSYSActiveLocks : IEnumerable<PersistentSYSActiveLock>
    {
        public List<Join> Joins { get; } = new List<Join>();

        public Query Query { get; } = new Query();

        private IEnumerable<ActiveLock> Matching => SiteData.Current.ActiveLocks.Where(l => Query.Filters.All(f => f.Matches(l))).ToList();

        public int Count => Matching.Count();

        public IEnumerator<PersistentSYSActiveLock> GetEnumerator() =>
            Matching.Select(l => new PersistentSYSActiveLock(l)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PersistentSYSActiveLock
    {
        private readonly ActiveLock _lock;

        internal PersistentSYSActiveLock(ActiveLock activeLock)
        {
            _lock = activeLock;
        }

        public void Delete()
        {
            SiteData site = SiteData.Current;
            site.ActiveLocks.RemoveAll(l => l.ID == _lock.ID);
            site.Save();
        }
    }

    public class Query
    {
        public List<Filter> Filters { get; } = new List<Filter>();
    }

    // A join to another table of the store; the locks here already carry their login's user.
    public class Join
    {
        public Join(string table, string column, string joinedColumn)
        {
        }
    }

    public class Filter
    {
        private readonly string _column;
        private readonly object _value;

        public Filter(string column, object value)
        {
            _column = column;
            _value = value;
        }

        internal bool Matches(ActiveLock activeLock) =>
            _column != "UserID" || Convert.ToInt32(_value) == activeLock.UserID;
    }
}

namespace Sage.ObjectStore.ClientPortal
{
    // Stand-in for the object store's web portal switch: active when the client settings say the
    // desktop runs on a server reached through the web portal.
    public static class Portal
    {
        public static bool IsActive => string.Equals(Sage.Common.Utilities.ConfigurationHelper.ClientAppSettings["WebPortal"], "true", StringComparison.OrdinalIgnoreCase);
    }
}
