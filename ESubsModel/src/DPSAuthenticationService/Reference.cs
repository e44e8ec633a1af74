#pragma warning disable 1591

namespace ESubs.Model.DPSAuthenticationService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://tpvs.hmrc.gov.uk/dpsauthentication", ConfigurationName="DPSAuthenticationService.dpsauthenticationSoap")]
    public interface dpsauthenticationSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://tpvs.hmrc.gov.uk/dpsauthentication/DPSrequestToken", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal, SupportFaults=true)]
        DPSrequestTokenResponse DPSrequestToken(DPSrequestTokenRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DPSrequestTokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DPSrequestToken", Namespace="https://tpvs.hmrc.gov.uk/dpsauthentication", Order=0)]
        public ESubs.Model.DPSAuthenticationService.DPSrequestTokenRequestBody Body;
        
        public DPSrequestTokenRequest() {
        }
        
        public DPSrequestTokenRequest(ESubs.Model.DPSAuthenticationService.DPSrequestTokenRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://tpvs.hmrc.gov.uk/dpsauthentication")]
    public class DPSrequestTokenRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int version;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string vendorID;
        
        public DPSrequestTokenRequestBody() {
        }
        
        public DPSrequestTokenRequestBody(int version, string vendorID) {
            this.version = version;
            this.vendorID = vendorID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DPSrequestTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DPSrequestTokenResponse", Namespace="https://tpvs.hmrc.gov.uk/dpsauthentication", Order=0)]
        public ESubs.Model.DPSAuthenticationService.DPSrequestTokenResponseBody Body;
        
        public DPSrequestTokenResponse() {
        }
        
        public DPSrequestTokenResponse(ESubs.Model.DPSAuthenticationService.DPSrequestTokenResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://tpvs.hmrc.gov.uk/dpsauthentication")]
    public class DPSrequestTokenResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DPSrequestTokenResult;
        
        public DPSrequestTokenResponseBody() {
        }
        
        public DPSrequestTokenResponseBody(string DPSrequestTokenResult) {
            this.DPSrequestTokenResult = DPSrequestTokenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class dpsauthenticationSoapClient : System.ServiceModel.ClientBase<ESubs.Model.DPSAuthenticationService.dpsauthenticationSoap>, ESubs.Model.DPSAuthenticationService.dpsauthenticationSoap {
        
        public dpsauthenticationSoapClient() {
        }
        
        public dpsauthenticationSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public dpsauthenticationSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public dpsauthenticationSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public dpsauthenticationSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ESubs.Model.DPSAuthenticationService.DPSrequestTokenResponse ESubs.Model.DPSAuthenticationService.dpsauthenticationSoap.DPSrequestToken(ESubs.Model.DPSAuthenticationService.DPSrequestTokenRequest request) {
            return base.Channel.DPSrequestToken(request);
        }
        
        public string DPSrequestToken(int version, string vendorID) {
            ESubs.Model.DPSAuthenticationService.DPSrequestTokenRequest inValue = new ESubs.Model.DPSAuthenticationService.DPSrequestTokenRequest();
            inValue.Body = new ESubs.Model.DPSAuthenticationService.DPSrequestTokenRequestBody();
            inValue.Body.version = version;
            inValue.Body.vendorID = vendorID;
            ESubs.Model.DPSAuthenticationService.DPSrequestTokenResponse retVal = ((ESubs.Model.DPSAuthenticationService.dpsauthenticationSoap)(this)).DPSrequestToken(inValue);
            return retVal.Body.DPSrequestTokenResult;
        }
    }
}
#pragma warning restore 1591
