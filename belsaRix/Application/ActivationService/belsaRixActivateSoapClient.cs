namespace belsaRix.Application.ActivationService
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class belsaRixActivateSoapClient : System.ServiceModel.ClientBase<belsaRixActivateSoap>, belsaRixActivateSoap
    {
        public belsaRixActivateSoapClient()
        {
        }

        public belsaRixActivateSoapClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public belsaRixActivateSoapClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public belsaRixActivateSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public belsaRixActivateSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public int Activate(string serialKey, string token)
        {
            return base.Channel.Activate(serialKey, token);
        }
    }
}
