/*
 * Lets a WCF configuration file attach AmazonSigningEndpointBehavior to an endpoint. The required
 * accessKeyId and secretKey attributes are read into the element, and CreateBehavior passes them
 * to the behavior's two-argument constructor.
 */
using System;
using System.ServiceModel.Configuration;
using System.Configuration;

namespace belsaRix.Application.Services.Amazon
{
    public class AmazonSigningBehaviorExtensionElement : BehaviorExtensionElement
    {
        public AmazonSigningBehaviorExtensionElement() { }

        /// <summary>
        /// Tells WCF which behavior type this element produces, so it has to match the type
        /// CreateBehavior returns.
        /// </summary>
        public override Type BehaviorType
        {
            get { return typeof(AmazonSigningEndpointBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new AmazonSigningEndpointBehavior(AccessKeyId, SecretKey);
        }

        [ConfigurationProperty("accessKeyId", IsRequired = true)]
        public string AccessKeyId
        {
            get { return (string)base["accessKeyId"]; }
            set { base["accessKeyId"] = value; }
        }

        [ConfigurationProperty("secretKey", IsRequired = true)]
        public string SecretKey
        {
            get { return (string)base["secretKey"]; }
            set { base["secretKey"] = value; }
        }
    }

}
