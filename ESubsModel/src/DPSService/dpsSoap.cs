using System.CodeDom.Compiler;
using System.ServiceModel;

namespace ESubs.Model.DPSService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "https://tpvs.hmrc.gov.uk/dps", ConfigurationName = "DPSService.dpsSoap")]
    public interface dpsSoap
    {
        [OperationContract(Action = "https://www.tpvs.hmrc.gov.uk/dps/DPSretrieve", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "DPSdata")]
        DPSretrieveResponse DPSretrieve(DPSretrieveRequest request);

        [OperationContract(Action = "https://www.tpvs.hmrc.gov.uk/dps/DPSquery", ReplyAction = "*")]
        [XmlSerializerFormat]
        DPSqueryResponse DPSquery(DPSqueryRequest request);

        [OperationContract(Action = "https://www.tpvs.hmrc.gov.uk/dps/DPSdate2index", ReplyAction = "*")]
        [XmlSerializerFormat]
        DPSdate2indexResponse DPSdate2index(DPSdate2indexRequest request);
    }
}
