/*
 * A SOAP client proxy for one item search call, plus the request and response classes it writes
 * and reads as XML. A caller fills an ItemSearch with the account fields and one or more
 * ItemSearchRequest entries, then passes it to AWSECommerceService.ItemSearch. The reply comes
 * back as an ItemSearchResponse, whose Items arrays hold Item objects that each carry at most a
 * LargeImage with a URL. All types share one XML namespace, so renaming a class or property
 * without its attribute changes the wire format. The proxy derives from the WSE client protocol,
 * so a policy set on it can add SOAP headers to each outgoing message.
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
    using Microsoft.Web.Services3;

    [WebServiceBinding(Name="AWSECommerceServiceBinding", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class AWSECommerceService : WebServicesClientProtocol {

        public AWSECommerceService() {
            // The query string names the service being called; the same address is used for every
            // operation of this proxy.
            this.Url = "https://ecs.amazonaws.com/onca/soap?Service=AWSECommerceService";
        }

        /// <summary>
        /// Literal use with the bare style makes the ItemSearch object itself the body's only
        /// element, named ItemSearch. The signing filter reads that element's name as the operation
        /// to sign.
        /// </summary>
        [SoapDocumentMethod("http://soap.amazon.com/ItemSearch", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("ItemSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public ItemSearchResponse ItemSearch([XmlElement("ItemSearch", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")] ItemSearch ItemSearch1) {
            // Invoke serializes the argument, posts it with the SOAP action above and deserializes
            // the reply. A SOAP fault is thrown as an exception rather than returned.
            object[] results = this.Invoke("ItemSearch", new object[] {
                        ItemSearch1});
            // With a bare response the returned array holds the single ItemSearchResponse element
            // at index zero.
            return ((ItemSearchResponse)(results[0]));
        }
    }

    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31", AnonymousType=true)]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class ItemSearch {
        private string aWSAccessKeyIdField;
        private string associateTagField;
        private ItemSearchRequest[] requestField;

        public string AWSAccessKeyId {
            get {
                return this.aWSAccessKeyIdField;
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }

        public string AssociateTag {
            get {
                return this.associateTagField;
            }
            set {
                this.associateTagField = value;
            }
        }

        /// <summary>
        /// Each array entry is written as a repeated Request element directly under ItemSearch,
        /// with no wrapping array element. A null array writes no Request element.
        /// </summary>
        [XmlElement("Request")]
        public ItemSearchRequest[] Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class ItemSearchRequest {
        private string itemPageField;
        private string keywordsField;
        private string[] responseGroupField;
        private string searchIndexField;

        public string ItemPage {
            get {
                return this.itemPageField;
            }
            set {
                this.itemPageField = value;
            }
        }

        public string Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }

        /// <summary>
        /// Each entry becomes its own ResponseGroup element, so an array of two names writes two
        /// sibling elements.
        /// </summary>
        [XmlElement("ResponseGroup")]
        public string[] ResponseGroup {
            get {
                return this.responseGroupField;
            }
            set {
                this.responseGroupField = value;
            }
        }

        public string SearchIndex {
            get {
                return this.searchIndexField;
            }
            set {
                this.searchIndexField = value;
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31", AnonymousType=true)]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class ItemSearchResponse {
        private Items[] itemsField;

        [XmlElement("Items")]
        public Items[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31", AnonymousType=true)]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class Items {
        private Item[] itemField;

        [XmlElement("Item")]
        public Item[] Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class Item {
        private Image1 largeImageField;

        public Image1 LargeImage {
            get {
                return this.largeImageField;
            }
            set {
                this.largeImageField = value;
            }
        }
    }

    [Serializable]
    [XmlType(TypeName="Image", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("WseWsdl3", "3.0.5305.0")]
    public class Image1 {
        private string uRLField;

        /// <summary>
        /// Stays null when the reply's image element has no URL child.
        /// </summary>
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
    }
}
