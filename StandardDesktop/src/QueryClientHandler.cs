/*
 * Keeps a name and value pair given at construction and returns them through the client handler
 * interface; Handle ignores its argument and always returns null.
 */
using sgLaunchpad;

namespace StandardDesktop
{
    public class QueryClientHandler : IClientHandler
    {
        private string _name;
        private string _value;

        public QueryClientHandler(string name, string value)
        {
            _name = name;
            _value = value;
        }

        public string GetName()
        {
            return _name;
        }

        public string GetValue()
        {
            return _value;
        }

        public object Handle(string s)
        {
            return null;
        }
    }
}
