// Stand-ins for the framework's form launch arguments (Sage.Common.UI): the values handed to a
// launched form's constructor, with their type.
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

        Type ArgumentType { get; }
    }

    public class FormArguments : IFormArguments
    {
        public FormArguments(object[] arguments, Type argumentType, eParameterType parameterType)
        {
            Arguments = arguments;
            ArgumentType = argumentType;
            ParameterType = parameterType;
        }

        public object[] Arguments { get; }

        public Type ArgumentType { get; }

        public eParameterType ParameterType { get; }

        public override string ToString() => string.Join(", ", Arguments);
    }
}
