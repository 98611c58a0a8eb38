// Stand-in for Web Services Enhancements 3.0 (Microsoft.Web.Services3), which no registry serves.
// Only what belsaRix uses: a SOAP client protocol with a Destination and a policy, whose assertions'
// client output filters see the outgoing envelope before it is sent. The call itself is made here:
// the request is serialized as SOAP 1.1 (document, literal, bare), posted to Destination, and the
// response body read back; an HTTP error surfaces as WebException.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
    public enum SoapFilterResult
    {
        Continue,
        Terminate
    }

    public abstract class SoapFilter
    {
        public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
    }

    public class SoapEnvelope : XmlDocument
    {
        public const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        public SoapEnvelope()
        {
            AppendChild(CreateElement("soap", "Envelope", SoapNamespace));
            DocumentElement.AppendChild(CreateElement("soap", "Header", SoapNamespace));
            DocumentElement.AppendChild(CreateElement("soap", "Body", SoapNamespace));
        }

        public XmlElement Header
        {
            get { return DocumentElement["Header", SoapNamespace]; }
        }

        public XmlElement Body
        {
            get { return DocumentElement["Body", SoapNamespace]; }
        }
    }

    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private Policy _policy = new Policy();

        public Uri Destination { get; set; }

        public void SetPolicy(Policy policy)
        {
            _policy = policy;
        }

        /// <summary>
        /// Only the first parameter is serialized, as the method's one bare element, and only the
        /// first child of the response body is read back; SoapHttpClientProtocol.Invoke maps every
        /// parameter of the method.
        /// </summary>
        protected new object[] Invoke(string methodName, object[] parameters)
        {
            MethodInfo method = GetType().GetMethod(methodName);
            ParameterInfo parameter = method.GetParameters()[0];
            var requestElement = (XmlElementAttribute)Attribute.GetCustomAttribute(parameter, typeof(XmlElementAttribute));
            var responseElement = (XmlElementAttribute)method.ReturnTypeCustomAttributes.GetCustomAttributes(typeof(XmlElementAttribute), false)[0];
            var soapMethod = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute));

            SoapEnvelope envelope = new SoapEnvelope();
            XmlDocument body = new XmlDocument();
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(parameter.ParameterType, new XmlRootAttribute(requestElement.ElementName) { Namespace = requestElement.Namespace }).Serialize(writer, parameters[0]);
                body.LoadXml(writer.ToString());
            }
            envelope.Body.AppendChild(envelope.ImportNode(body.DocumentElement, true));

            foreach (PolicyAssertion assertion in _policy.Assertions)
            {
                SoapFilter filter = assertion.CreateClientOutputFilter(new FilterCreationContext());
                if (filter != null && filter.ProcessMessage(envelope) == SoapFilterResult.Terminate)
                {
                    return new object[] { null };
                }
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Destination ?? new Uri(Url));
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Timeout = Timeout;
            request.Headers["SOAPAction"] = "\"" + soapMethod.Action + "\"";
            using (Stream stream = request.GetRequestStream())
            {
                envelope.Save(stream);
            }

            SoapEnvelope response = new SoapEnvelope();
            // A SOAP fault reply surfaces here as a WebException from GetResponse, whereas
            // SoapHttpClientProtocol throws SoapException for a fault.
            using (WebResponse webResponse = request.GetResponse())
            {
                response.Load(webResponse.GetResponseStream());
            }
            XmlSerializer serializer = new XmlSerializer(method.ReturnType, new XmlRootAttribute(responseElement.ElementName) { Namespace = responseElement.Namespace });
            return new object[] { serializer.Deserialize(new XmlNodeReader(response.Body.FirstChild)) };
        }
    }
}

namespace Microsoft.Web.Services3.Design
{
    public class FilterCreationContext
    {
    }

    public abstract class PolicyAssertion
    {
        public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
    }

    public class Policy
    {
        public Policy()
        {
            Assertions = new Collection<PolicyAssertion>();
        }

        public Collection<PolicyAssertion> Assertions { get; private set; }
    }
}
