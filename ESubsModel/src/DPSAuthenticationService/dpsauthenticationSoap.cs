using System.CodeDom.Compiler;
using System.ServiceModel;

namespace ESubs.Model.DPSAuthenticationService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "https://tpvs.hmrc.gov.uk/dpsauthentication", ConfigurationName = "DPSAuthenticationService.dpsauthenticationSoap")]
    public interface dpsauthenticationSoap
    {
        [OperationContract(Action = "https://tpvs.hmrc.gov.uk/dpsauthentication/DPSrequestToken", ReplyAction = "*")]
        DPSrequestTokenResponse DPSrequestToken(DPSrequestTokenRequest request);
    }
}
