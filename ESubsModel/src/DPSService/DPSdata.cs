using System.ServiceModel;

namespace ESubs.Model.DPSService
{
    /// <summary>
    /// A page of mail items from the DPS service: its header and the items as XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/DPSwrapper/1")]
    public partial class DPSdata
    {
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public DPSdataDPSheader DPSheader { get; set; }

        [System.Xml.Serialization.XmlAnyElementAttribute(Order = 1)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [MessageContractAttribute(WrapperName = "DPSqueryResponse", WrapperNamespace = "https://tpvs.hmrc.gov.uk/dps", IsWrapped = true)]
    public partial class DPSqueryResponse
    {
        /// <summary>
        /// The number of items the mailbox holds past the watermark queried.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 0)]
        public long DPSqueryResult;
    }

    [MessageContractAttribute(WrapperName = "DPSdate2indexResponse", WrapperNamespace = "https://tpvs.hmrc.gov.uk/dps", IsWrapped = true)]
    public partial class DPSdate2indexResponse
    {
        [MessageBodyMemberAttribute(Namespace = "https://tpvs.hmrc.gov.uk/dps", Order = 0)]
        public long DPSdate2indexResult;
    }
}
