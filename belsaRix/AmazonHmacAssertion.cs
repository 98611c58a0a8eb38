/*
 * Adds three signing headers to each outgoing SOAP message through a client-side WSE policy. The
 * assertion holds the key pair, and Policy wraps the assertion so a proxy can use it. The output
 * filter it creates does the signing as each message is sent, so every message gets its own
 * timestamp and signature.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

namespace belsaRix
{
    /// <summary>
    /// Signs each outgoing request for Amazon: the access key, a UTC timestamp and the HMAC-SHA256
    /// signature of the operation name followed by that timestamp go out as SOAP headers.
    /// </summary>
    public class AmazonHmacAssertion : PolicyAssertion
    {
        private const string AMAZON_SECURITY_NAMESPACE = "http://security.amazonaws.com/doc/2007-01-01/";
        private string _accessKeyId;
        private string _secretKey;

        public AmazonHmacAssertion(string accessKeyId, string secretKey)
        {
            _accessKeyId = accessKeyId;
            _secretKey = secretKey;
        }

        /// <summary>
        /// Returns a new policy holding only this assertion. Each call builds a separate policy
        /// around the same assertion object.
        /// </summary>
        public Policy Policy()
        {
            Policy policy = new Policy();
            policy.Assertions.Add(this);
            return policy;
        }

        /// <summary>
        /// The filter keeps a reference to this assertion so it can read the keys each time a
        /// message goes out.
        /// </summary>
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new ClientOutputFilter(this);
        }

        private class ClientOutputFilter : SoapFilter
        {
            private AmazonHmacAssertion _assertion;

            public ClientOutputFilter(AmazonHmacAssertion assertion)
            {
                _assertion = assertion;
            }

            public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
            {
                // The operation is the name of the body's first element, e.g. "ItemSearch".
                string operation = envelope.Body.FirstChild.LocalName;
                // The same string is both signed and sent as the Timestamp header, so both must
                // come from this one value. Formatting it twice could cross a second boundary and
                // make them differ.
                string timestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
                string signature;
                using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(_assertion._secretKey)))
                {
                    // The signed text is the operation name followed directly by the timestamp,
                    // with no separator between them. The 32-byte hash comes out as 44 base64
                    // characters.
                    signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(operation + timestamp)));
                }

                // The headers are appended in this order, each as an element with the aws prefix
                // in the security namespace.
                AddHeader(envelope, "AWSAccessKeyId", _assertion._accessKeyId);
                AddHeader(envelope, "Timestamp", timestamp);
                AddHeader(envelope, "Signature", signature);
                // Continue passes the signed message on to the next filter and then out.
                return SoapFilterResult.Continue;
            }

            private static void AddHeader(SoapEnvelope envelope, string name, string value)
            {
                XmlElement header = envelope.CreateElement("aws", name, AMAZON_SECURITY_NAMESPACE);
                header.InnerText = value;
                envelope.Header.AppendChild(header);
            }
        }
    }
}
