/*
 * Holds one tagged item's data for XML serialization: an Item, two user counts, and the first and
 * last Tagging records, each behind a plain get/set property with no checks or derived values.
 */
namespace belsaRix
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// AnonymousType=true makes XmlSerializer treat this as an unnamed type within its parent
    /// element, under the given namespace.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31", AnonymousType=true)]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class TaggedItems {
        private Item itemField;
        /// <summary>
        /// Both counts are kept as strings, so nothing here parses them; callers must convert them
        /// and handle null.
        /// </summary>
        private string distinctUsersField;
        private string totalUsagesField;
        /// <summary>
        /// Each Tagging field stays null until set.
        /// </summary>
        private Tagging firstTaggingField;
        private Tagging lastTaggingField;

        public Item Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public TaggedItems() {
        }
    }
}
