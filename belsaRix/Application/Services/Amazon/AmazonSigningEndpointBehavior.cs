/*
 * An endpoint behavior that gives each client runtime an AmazonSigningMessageInspector built from
 * an access key id and a secret key. The pair comes either from the constructor or from the
 * amazonAccessKeyId and amazonSecretKey app settings. It acts only on the client side; the
 * dispatch, validation and binding-parameter hooks do nothing.
 */
using System.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace belsaRix.Application.Services.Amazon
{
    public class AmazonSigningEndpointBehavior : IEndpointBehavior
    {
        private string _accessKeyId = "";
        private string _secretKey = "";

        public AmazonSigningEndpointBehavior()
        {
            // A missing app setting sets the field to null, replacing the empty-string initial
            // value.
            _accessKeyId = ConfigurationManager.AppSettings["amazonAccessKeyId"];
            _secretKey = ConfigurationManager.AppSettings["amazonSecretKey"];
        }

        public AmazonSigningEndpointBehavior(string accessKeyId, string secretKey)
        {
            _accessKeyId = accessKeyId;
            _secretKey = secretKey;
        }

        public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new AmazonSigningMessageInspector(this._accessKeyId, this._secretKey));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint serviceEndpoint) { }

        public void AddBindingParameters(ServiceEndpoint serviceEndpoint, BindingParameterCollection bindingParameters) { }
    }
}
