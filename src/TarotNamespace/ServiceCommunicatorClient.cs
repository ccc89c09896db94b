using System;
using System.ServiceModel;

namespace TarotNamespace
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ServiceCommunicatorClient : System.ServiceModel.ClientBase<IServiceCommunicator>, IServiceCommunicator
    {

        public ServiceCommunicatorClient()
        {
        }

        public ServiceCommunicatorClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public ServiceCommunicatorClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceCommunicatorClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceCommunicatorClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        // IServiceCommunicator members
        public string GetGuid()
        {
            return Channel.GetGuid();
        }

        public void SetGuid(string Guid)
        {
            Channel.SetGuid(Guid);
        }

        public void SetNeedToReconnect(bool NeedToReconnect)
        {
            Channel.SetNeedToReconnect(NeedToReconnect);
        }
    }
}
