namespace belsaRix
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Web.Services.Configuration;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31", AnonymousType=true)]
    [GeneratedCode("WseWsdl3", "3.0.5305.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class TaggedListmaniaLists {
        private List listField;
        private string distinctUsersField;
        private string totalUsagesField;
        private Tagging firstTaggingField;
        private Tagging lastTaggingField;

        public List List {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }

        public string DistinctUsers {
            get {
                return this.distinctUsersField;
            }
            set {
                this.distinctUsersField = value;
            }
        }

        public string TotalUsages {
            get {
                return this.totalUsagesField;
            }
            set {
                this.totalUsagesField = value;
            }
        }

        public Tagging FirstTagging {
            get {
                return this.firstTaggingField;
            }
            set {
                this.firstTaggingField = value;
            }
        }

        public Tagging LastTagging {
            get {
                return this.lastTaggingField;
            }
            set {
                this.lastTaggingField = value;
            }
        }

        public TaggedListmaniaLists() {
        }
    }
}
