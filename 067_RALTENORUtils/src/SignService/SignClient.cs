using System.Diagnostics;
using System.Linq;
using System.ServiceModel;

namespace RALTENOR.Utils.SignService {
    /// <summary>
    /// This class is hand made because there is missed the creation using the "Web reference" option, 
    /// I create a SignClient with svcutil C:\Windows\Microsoft.NET\Framework\v4.0.30319\SvcUtil.exe enpoint address(used the ?wsdl format) some errors 
    /// appears because wsdl format.
    /// 
    /// So other methods use a ISign interface to catch the service and this SignClient class inherits from Client class needed
    /// 
    /// Is important to ensuree the SSL trust entities
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SignClient : System.ServiceModel.ClientBase<ISign>, ISign {
        
        public SignClient() {
        }
        
        public SignClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SignClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SignClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SignClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    
        public string SignData(SignObject signObject) {
            return base.Channel.SignData(signObject);
        }
    }
}
