// Stand-in for the framework's session context (Sage.Common.Contexts.SessionContext): named
// values kept for the running session.
using System.Collections.Generic;

namespace Sage.Common.Contexts
{
    public class SessionContext
    {
        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

        public static SessionContext Context { get; } = new SessionContext();

        public object GetData(string name)
        {
            lock (_data)
            {
                object value;
                return _data.TryGetValue(name, out value) ? value : null;
            }
        }

        public void SetData(string name, object value)
        {
            lock (_data)
            {
                _data[name] = value;
            }
        }
    }
}
