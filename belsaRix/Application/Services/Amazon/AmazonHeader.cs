/*
 * A WCF message header whose name and text content are fixed at construction. Its namespace is
 * read from the amazonSecurityNamespace app setting each time Namespace is asked for.
 */
using System.ServiceModel.Channels;
using System.Xml;
using System.Configuration;

namespace belsaRix.Application.Services.Amazon
{

    public class AmazonHeader : MessageHeader
    {
        private string name;
        private string value;

        public AmazonHeader(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public override string Name
        {
            get { return name; }
        }

        public override string Namespace
        {
            get { return ConfigurationManager.AppSettings["amazonSecurityNamespace"]; }
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter xmlDictionaryWriter, MessageVersion messageVersion)
        {
            // The value is written as the header's only content, as plain text.
            xmlDictionaryWriter.WriteString(this.value);
        }
    }
}
