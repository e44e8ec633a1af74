/*
 * Stores ErrorInfo records under string keys and keeps an ordered list of schema error handlers
 * that can describe an invalid XML node. GetSchemaErrorInfo and GetSchemaErrorHandler ask the
 * handlers in the order they were added, and the first handler that gives a non-null result wins.
 */
using System.Collections.Generic;
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public sealed class ErrorInfoDictionary
    {
        readonly Dictionary<string, ErrorInfo> _errorCodes = new Dictionary<string, ErrorInfo>();
        readonly List<ISchemaErrorHandler> _errorHandlers = new List<ISchemaErrorHandler>();

        public int ErrorHandlerCount
        {
            get { return _errorHandlers.Count; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ISchemaErrorHandler> ErrorHandlers
        {
            get { return _errorHandlers.AsReadOnly(); }
        }

        /// <summary>
        /// The getter never throws for an unknown key; it returns a new, empty ErrorInfo instead.
        /// The setter adds the key or replaces its value.
        /// </summary>
        public ErrorInfo this[string key]
        {
            get
            {
                if (_errorCodes.ContainsKey(key))
                {
                    return _errorCodes[key];
                }
                return new ErrorInfo();
            }
            set
            {
                _errorCodes[key] = value;
            }
        }

        public void AddSchemaErrorHandler(ISchemaErrorHandler handler)
        {
            _errorHandlers.Add(handler);
        }

        /// <summary>
        /// Because the first non-null answer wins, handlers added earlier take precedence. If no
        /// handler matches, the node's Name fills both Location and DisplayName.
        /// </summary>
        public ErrorInfo GetSchemaErrorInfo(XmlNode invalidNode)
        {
            foreach (var handler in _errorHandlers)
            {
                var errorInfo = handler.GetErrorInfo(invalidNode);
                if (errorInfo != null)
                {
                    return errorInfo;
                }
            }
            return new ErrorInfo
            {
                Location = invalidNode.Name,
                DisplayName = invalidNode.Name,
            };
        }

        /// <summary>
        /// Runs the same scan as GetSchemaErrorInfo, so each handler's GetErrorInfo runs again.
        /// Returns null when no handler matches.
        /// </summary>
        public ISchemaErrorHandler GetSchemaErrorHandler(XmlNode invalidNode)
        {
            foreach (var handler in _errorHandlers)
            {
                var errorInfo = handler.GetErrorInfo(invalidNode);
                if (errorInfo != null)
                {
                    return handler;
                }
            }
            return null;
        }
    }



}
