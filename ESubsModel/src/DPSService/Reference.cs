using System.ServiceModel;
using System.ServiceModel.Description;
using ESubs.Model.Mailbox.Server.Messaging;

namespace ESubs.Model.DPSService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "DPSretrieve", WrapperNamespace = "https://tpvs.hmrc.gov.uk/dps", IsWrapped = true)]
    public partial class DPSretrieveRequest
    {

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 0)]
        public int version;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 1)]
        public string vendorID;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 2)]
        public string service;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 3)]
        public string entityType;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 4)]
        public string entity;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 5)]
        public string dataType;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 6)]
        public string got;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 7)]
        public string nItems;

        public DPSretrieveRequest() { }

        public DPSretrieveRequest(int version, string vendorID, string service, string entityType, string entity,
            string dataType, string got, string nItems)
        {
            this.version = version;
            this.vendorID = vendorID;
            this.service = service;
            this.entityType = entityType;
            this.entity = entity;
            this.dataType = dataType;
            this.got = got;
            this.nItems = nItems;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "DPSretrieveResponse", WrapperNamespace = "https://tpvs.hmrc.gov.uk/dps", IsWrapped = true)]
    public partial class DPSretrieveResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.govtalk.gov.uk/taxation/DPSwrapper/1")]
        [MessageBodyMemberAttribute(Namespace = "http://www.govtalk.gov.uk/taxation/DPSwrapper/1", Order = 0)]
        public DPSdata DPSdata;

        public DPSretrieveResponse() { }

        public DPSretrieveResponse(DPSdata DPSdata)
        {
            this.DPSdata = DPSdata;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "DPSquery", WrapperNamespace = "https://tpvs.hmrc.gov.uk/dps", IsWrapped = true)]
    public partial class DPSqueryRequest
    {

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 0)]
        public int version;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 1)]
        public string vendorID;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 2)]
        public string service;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 3)]
        public string entityType;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 4)]
        public string entity;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 5)]
        public string dataType;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 6)]
        public string got;

        public DPSqueryRequest() { }

        public DPSqueryRequest(int version, string vendorID, string service, string entityType, string entity,
            string dataType, string got)
        {
            this.version = version;
            this.vendorID = vendorID;
            this.service = service;
            this.entityType = entityType;
            this.entity = entity;
            this.dataType = dataType;
            this.got = got;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "DPSdate2index", WrapperNamespace = "https://tpvs.hmrc.gov.uk/dps", IsWrapped = true)]
    public partial class DPSdate2indexRequest
    {

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 0)]
        public int version;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 1)]
        public string vendorID;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 2)]
        public string service;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 3)]
        public string entityType;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 4)]
        public string entity;

        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 5)]
        public string dataType;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 6)]
        public System.DateTime date;

        public DPSdate2indexRequest() { }

        public DPSdate2indexRequest(int version, string vendorID, string service, string entityType, string entity,
            string dataType, System.DateTime date)
        {
            this.version = version;
            this.vendorID = vendorID;
            this.service = service;
            this.entityType = entityType;
            this.entity = entity;
            this.dataType = dataType;
            this.date = date;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class dpsSoapClient : ClientBase<dpsSoap>, dpsSoap, IDPSProxy
    {
        public dpsSoapClient()
        {
        }

        public dpsSoapClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public dpsSoapClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public dpsSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public dpsSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DPSretrieveResponse dpsSoap.DPSretrieve(DPSretrieveRequest request)
        {
            return base.Channel.DPSretrieve(request);
        }

        public DPSdata DPSretrieve(int version, string vendorID, string service, string entityType, string entity, string dataType, string got, string nItems)
        {
            DPSretrieveRequest inValue = new DPSretrieveRequest
                                             {
                                                 version = version, vendorID = vendorID, service = service, entityType = entityType, entity = entity, dataType = dataType, got = got, nItems = nItems
                                             };
            DPSretrieveResponse retVal = ((dpsSoap)(this)).DPSretrieve(inValue);
            return retVal.DPSdata;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DPSqueryResponse dpsSoap.DPSquery(DPSqueryRequest request)
        {
            return base.Channel.DPSquery(request);
        }

        public long DPSquery(int version, string vendorID, string service, string entityType, string entity, string dataType, string got)
        {
            DPSqueryRequest inValue = new DPSqueryRequest
                                          {
                                              version = version,
                                              vendorID = vendorID,
                                              service = service,
                                              entityType = entityType,
                                              entity = entity,
                                              dataType = dataType,
                                              got = got
                                          };
            DPSqueryResponse retVal = ((dpsSoap)(this)).DPSquery(inValue);
            return retVal.DPSqueryResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DPSdate2indexResponse dpsSoap.DPSdate2index(DPSdate2indexRequest request)
        {
            return base.Channel.DPSdate2index(request);
        }

        public long DPSdate2index(int version, string vendorID, string service, string entityType, string entity, string dataType, System.DateTime date)
        {
            DPSdate2indexRequest inValue = new DPSdate2indexRequest
                                               {
                                                   version = version,
                                                   vendorID = vendorID,
                                                   service = service,
                                                   entityType = entityType,
                                                   entity = entity,
                                                   dataType = dataType,
                                                   date = date
                                               };
            DPSdate2indexResponse retVal = ((dpsSoap)(this)).DPSdate2index(inValue);
            return retVal.DPSdate2indexResult;
        }

        ServiceEndpoint IDPSProxy.Endpoint
        {
            get { return this.Endpoint; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/DPSwrapper/1")]
    public partial class DPSdataDPSheader : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string serviceField;

        private string entityTypeField;

        private string entityField;

        private string dataTypeField;

        private string gotField;

        private string nItemsField;

        private string vendorIDField;

        private bool moreDataField;

        private string highWaterMarkField;

        private string nItemsReturnedField;

        private System.DateTime timestampField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Service
        {
            get { return this.serviceField; }
            set
            {
                this.serviceField = value;
                this.RaisePropertyChanged("Service");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string EntityType
        {
            get { return this.entityTypeField; }
            set
            {
                this.entityTypeField = value;
                this.RaisePropertyChanged("EntityType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string Entity
        {
            get { return this.entityField; }
            set
            {
                this.entityField = value;
                this.RaisePropertyChanged("Entity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string DataType
        {
            get { return this.dataTypeField; }
            set
            {
                this.dataTypeField = value;
                this.RaisePropertyChanged("DataType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger", Order = 4)]
        public string Got
        {
            get { return this.gotField; }
            set
            {
                this.gotField = value;
                this.RaisePropertyChanged("Got");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger", Order = 5)]
        public string NItems
        {
            get { return this.nItemsField; }
            set
            {
                this.nItemsField = value;
                this.RaisePropertyChanged("NItems");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string VendorID
        {
            get { return this.vendorIDField; }
            set
            {
                this.vendorIDField = value;
                this.RaisePropertyChanged("VendorID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public bool MoreData
        {
            get { return this.moreDataField; }
            set
            {
                this.moreDataField = value;
                this.RaisePropertyChanged("MoreData");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger", Order = 8)]
        public string HighWaterMark
        {
            get { return this.highWaterMarkField; }
            set
            {
                this.highWaterMarkField = value;
                this.RaisePropertyChanged("HighWaterMark");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger", Order = 9)]
        public string NItemsReturned
        {
            get { return this.nItemsReturnedField; }
            set
            {
                this.nItemsReturnedField = value;
                this.RaisePropertyChanged("NItemsReturned");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public System.DateTime Timestamp
        {
            get { return this.timestampField; }
            set
            {
                this.timestampField = value;
                this.RaisePropertyChanged("Timestamp");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
