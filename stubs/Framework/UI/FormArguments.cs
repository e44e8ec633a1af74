// Stand-ins for the framework's form launch arguments (Sage.Common.UI): the values handed to a
// launched form's constructor.
using System;

namespace Sage.Common.UI
{
    public enum eParameterType
    {
        String,
        Object
    }

    public interface IFormArguments
    {
        object[] Arguments { get; }
    }

    public class FormArguments : IFormArguments
    {
        public FormArguments(object[] arguments, Type argumentType, eParameterType parameterType)
        {
            Arguments = arguments;
        }

        public object[] Arguments { get; }

        public override string ToString() => string.Join(", ", Arguments);
    }
}
