using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Success {
  [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.inlandrevenue.gov.uk/SuccessResponse")]
  [XmlRootAttribute("SuccessResponse", Namespace="http://www.inlandrevenue.gov.uk/SuccessResponse", IsNullable=false)]
  public partial class SuccessResponse {
    private SuccessResponseIRmarkReceipt iRmarkReceiptField;

    private MessageType[] messageField;

    private System.DateTime acceptedTimeField;

    private bool acceptedTimeFieldSpecified;

    private System.Xml.XmlElement responseDataField;

    private bool testInLiveField;

    private bool testInLiveFieldSpecified;

    public SuccessResponseIRmarkReceipt IRmarkReceipt {
      get {
        return this.iRmarkReceiptField;
      }
      set {
        this.iRmarkReceiptField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Message")]
    public MessageType[] Message {
      get {
        return this.messageField;
      }
      set {
        this.messageField = value;
      }
    }

    public System.DateTime AcceptedTime {
      get {
        return this.acceptedTimeField;
      }
      set {
        this.acceptedTimeField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AcceptedTimeSpecified {
      get {
        return this.acceptedTimeFieldSpecified;
      }
      set {
        this.acceptedTimeFieldSpecified = value;
      }
    }

    public System.Xml.XmlElement ResponseData {
      get {
        return this.responseDataField;
      }
      set {
        this.responseDataField = value;
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool TestInLive {
      get {
        return this.testInLiveField;
      }
      set {
        this.testInLiveField = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TestInLiveSpecified {
      get {
        return this.testInLiveFieldSpecified;
      }
      set {
        this.testInLiveFieldSpecified = value;
      }
    }
  }
}
