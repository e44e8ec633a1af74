// The host's outgoing form data: each provider interface of the host's type library that the sample data file
// names is served from that element. A provider's properties are its child elements; an element of <Item>
// children is a list of records that the provider's iterator moves through (a value that is not in the record
// is the list's own); a property of a provider type is
// the provider over the child element; a method answers the child element of its name. Values set by the
// module (response actions) are written into the record. In a batch (IBatchSubmissionDataProvider), the
// company's record gives the providers it holds in place of the file's. The mailbox's providers are the host's
// mail (HostMail).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml;
using System.Xml.Linq;

namespace ESubsHost
{
    public class HostData : IOutgoingFormData
    {
        private readonly XElement _root;
        private HostProvider _batch;

        public HostData(XElement root)
        {
            _root = root;
            Mail = new HostMail(root);
        }

        public HostMail Mail { get; private set; }

        public bool Provides(ref string interfaceName)
        {
            return Element(interfaceName) != null || Mail.GetType().GetInterface(interfaceName) != null;
        }

        public object GetProvider(ref string interfaceName)
        {
            if (Mail.GetType().GetInterface(interfaceName) != null)
            {
                return Mail;
            }
            var provider = HostProvider.Create(typeof(IOutgoingFormData).Assembly.GetType(interfaceName), Element(interfaceName));
            if (provider != null && interfaceName == nameof(IBatchSubmissionDataProvider))
            {
                _batch = (HostProvider)RemotingServices.GetRealProxy(provider);
            }
            return provider;
        }

        private XElement Element(string interfaceName)
        {
            return _batch?.Current?.Element(interfaceName) ?? _root.Element(interfaceName);
        }
    }

    public class HostProvider : RealProxy, IIterator1
    {
        private readonly XElement _element;
        private readonly List<XElement> _records;
        private readonly Dictionary<XElement, object> _children = new Dictionary<XElement, object>();
        private int _current;

        private HostProvider(Type type, XElement element) : base(type)
        {
            _element = element;
            _records = element.Elements("Item").Any() ? element.Elements("Item").ToList() : new List<XElement> { element };
        }

        public static object Create(Type type, XElement element)
        {
            return element == null ? null : new HostProvider(type, element).GetTransparentProxy();
        }

        public XElement Current
        {
            get { return _current < _records.Count ? _records[_current] : null; }
        }

        public bool MoveFirst()
        {
            _current = 0;
            return _records.Count > 0;
        }

        public bool MoveNext()
        {
            return ++_current < _records.Count;
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            var name = method.IsSpecialName ? method.Name.Substring(4) : method.Name;
            var record = Current;
            object result = null;
            if (method.Name.StartsWith("set_"))
            {
                record.SetElementValue(name, Text(call.Args[0]));
            }
            else if (method.ReturnType == typeof(IIterator1))
            {
                result = this;
            }
            else if (method.ReturnType == typeof(ICollection))
            {
                result = _records;
            }
            else if (method.ReturnType != typeof(void))
            {
                result = Value(method.ReturnType, record?.Element(name) ?? _element.Element(name));
            }
            return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
        }

        private object Value(Type type, XElement element)
        {
            if (type.IsInterface)
            {
                object child = null;
                if (element != null && !_children.TryGetValue(element, out child))
                {
                    _children[element] = child = Create(type, element);
                }
                return child;
            }
            if (element == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, element.Value);
            }
            if (type == typeof(DateTime))
            {
                return XmlConvert.ToDateTime(element.Value, XmlDateTimeSerializationMode.Unspecified);
            }
            if (type == typeof(bool))
            {
                return XmlConvert.ToBoolean(element.Value);
            }
            return Convert.ChangeType(element.Value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static string Text(object value)
        {
            return value is DateTime date ? XmlConvert.ToString(date, XmlDateTimeSerializationMode.Unspecified)
                : value is bool flag ? XmlConvert.ToString(flag) : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
