namespace belsaRix.Application.Amazon {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2010-12-01")]
    public class MultiOperationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private OperationRequest operationRequestField;
        
        private HelpResponse helpResponseField;
        
        private ItemSearchResponse itemSearchResponseField;
        
        private ItemLookupResponse itemLookupResponseField;
        
        private ListSearchResponse listSearchResponseField;
        
        private ListLookupResponse listLookupResponseField;
        
        private CustomerContentSearchResponse customerContentSearchResponseField;
        
        private CustomerContentLookupResponse customerContentLookupResponseField;
        
        private SimilarityLookupResponse similarityLookupResponseField;
        
        private SellerLookupResponse sellerLookupResponseField;
        
        private CartGetResponse cartGetResponseField;
        
        private CartAddResponse cartAddResponseField;
        
        private CartCreateResponse cartCreateResponseField;
        
        private CartModifyResponse cartModifyResponseField;
        
        private CartClearResponse cartClearResponseField;
        
        private TransactionLookupResponse transactionLookupResponseField;
        
        private SellerListingSearchResponse sellerListingSearchResponseField;
        
        private SellerListingLookupResponse sellerListingLookupResponseField;
        
        private TagLookupResponse tagLookupResponseField;
        
        private BrowseNodeLookupResponse browseNodeLookupResponseField;
        
        private VehicleSearchResponse vehicleSearchResponseField;
        
        private VehiclePartSearchResponse vehiclePartSearchResponseField;
        
        private VehiclePartLookupResponse vehiclePartLookupResponseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
                this.RaisePropertyChanged("OperationRequest");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HelpResponse HelpResponse {
            get {
                return this.helpResponseField;
            }
            set {
                this.helpResponseField = value;
                this.RaisePropertyChanged("HelpResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ItemSearchResponse ItemSearchResponse {
            get {
                return this.itemSearchResponseField;
            }
            set {
                this.itemSearchResponseField = value;
                this.RaisePropertyChanged("ItemSearchResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ItemLookupResponse ItemLookupResponse {
            get {
                return this.itemLookupResponseField;
            }
            set {
                this.itemLookupResponseField = value;
                this.RaisePropertyChanged("ItemLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ListSearchResponse ListSearchResponse {
            get {
                return this.listSearchResponseField;
            }
            set {
                this.listSearchResponseField = value;
                this.RaisePropertyChanged("ListSearchResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ListLookupResponse ListLookupResponse {
            get {
                return this.listLookupResponseField;
            }
            set {
                this.listLookupResponseField = value;
                this.RaisePropertyChanged("ListLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CustomerContentSearchResponse CustomerContentSearchResponse {
            get {
                return this.customerContentSearchResponseField;
            }
            set {
                this.customerContentSearchResponseField = value;
                this.RaisePropertyChanged("CustomerContentSearchResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CustomerContentLookupResponse CustomerContentLookupResponse {
            get {
                return this.customerContentLookupResponseField;
            }
            set {
                this.customerContentLookupResponseField = value;
                this.RaisePropertyChanged("CustomerContentLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public SimilarityLookupResponse SimilarityLookupResponse {
            get {
                return this.similarityLookupResponseField;
            }
            set {
                this.similarityLookupResponseField = value;
                this.RaisePropertyChanged("SimilarityLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public SellerLookupResponse SellerLookupResponse {
            get {
                return this.sellerLookupResponseField;
            }
            set {
                this.sellerLookupResponseField = value;
                this.RaisePropertyChanged("SellerLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CartGetResponse CartGetResponse {
            get {
                return this.cartGetResponseField;
            }
            set {
                this.cartGetResponseField = value;
                this.RaisePropertyChanged("CartGetResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CartAddResponse CartAddResponse {
            get {
                return this.cartAddResponseField;
            }
            set {
                this.cartAddResponseField = value;
                this.RaisePropertyChanged("CartAddResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public CartCreateResponse CartCreateResponse {
            get {
                return this.cartCreateResponseField;
            }
            set {
                this.cartCreateResponseField = value;
                this.RaisePropertyChanged("CartCreateResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public CartModifyResponse CartModifyResponse {
            get {
                return this.cartModifyResponseField;
            }
            set {
                this.cartModifyResponseField = value;
                this.RaisePropertyChanged("CartModifyResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public CartClearResponse CartClearResponse {
            get {
                return this.cartClearResponseField;
            }
            set {
                this.cartClearResponseField = value;
                this.RaisePropertyChanged("CartClearResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public TransactionLookupResponse TransactionLookupResponse {
            get {
                return this.transactionLookupResponseField;
            }
            set {
                this.transactionLookupResponseField = value;
                this.RaisePropertyChanged("TransactionLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public SellerListingSearchResponse SellerListingSearchResponse {
            get {
                return this.sellerListingSearchResponseField;
            }
            set {
                this.sellerListingSearchResponseField = value;
                this.RaisePropertyChanged("SellerListingSearchResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public SellerListingLookupResponse SellerListingLookupResponse {
            get {
                return this.sellerListingLookupResponseField;
            }
            set {
                this.sellerListingLookupResponseField = value;
                this.RaisePropertyChanged("SellerListingLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TagLookupResponse TagLookupResponse {
            get {
                return this.tagLookupResponseField;
            }
            set {
                this.tagLookupResponseField = value;
                this.RaisePropertyChanged("TagLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public BrowseNodeLookupResponse BrowseNodeLookupResponse {
            get {
                return this.browseNodeLookupResponseField;
            }
            set {
                this.browseNodeLookupResponseField = value;
                this.RaisePropertyChanged("BrowseNodeLookupResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public VehicleSearchResponse VehicleSearchResponse {
            get {
                return this.vehicleSearchResponseField;
            }
            set {
                this.vehicleSearchResponseField = value;
                this.RaisePropertyChanged("VehicleSearchResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public VehiclePartSearchResponse VehiclePartSearchResponse {
            get {
                return this.vehiclePartSearchResponseField;
            }
            set {
                this.vehiclePartSearchResponseField = value;
                this.RaisePropertyChanged("VehiclePartSearchResponse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public VehiclePartLookupResponse VehiclePartLookupResponse {
            get {
                return this.vehiclePartLookupResponseField;
            }
            set {
                this.vehiclePartLookupResponseField = value;
                this.RaisePropertyChanged("VehiclePartLookupResponse");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MultiOperationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2010-12-01", Order=0)]
        public MultiOperation MultiOperation;
        
        public MultiOperationRequest() {
        }
        
        public MultiOperationRequest(MultiOperation MultiOperation) {
            this.MultiOperation = MultiOperation;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MultiOperationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2010-12-01", Order=0)]
        public MultiOperationResponse MultiOperationResponse;
        
        public MultiOperationResponse1() {
        }
        
        public MultiOperationResponse1(MultiOperationResponse MultiOperationResponse) {
            this.MultiOperationResponse = MultiOperationResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AWSECommerceServicePortTypeClient : System.ServiceModel.ClientBase<AWSECommerceServicePortType>, AWSECommerceServicePortType {
        
        public AWSECommerceServicePortTypeClient() {
        }
        
        public AWSECommerceServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AWSECommerceServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AWSECommerceServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AWSECommerceServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HelpResponse1 AWSECommerceServicePortType.Help(HelpRequest1 request) {
            return base.Channel.Help(request);
        }
        
        public HelpResponse Help(Help Help1) {
            HelpRequest1 inValue = new HelpRequest1();
            inValue.Help = Help1;
            HelpResponse1 retVal = ((AWSECommerceServicePortType)(this)).Help(inValue);
            return retVal.HelpResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ItemSearchResponse1 AWSECommerceServicePortType.ItemSearch(ItemSearchRequest1 request) {
            return base.Channel.ItemSearch(request);
        }
        
        public ItemSearchResponse ItemSearch(ItemSearch ItemSearch1) {
            ItemSearchRequest1 inValue = new ItemSearchRequest1();
            inValue.ItemSearch = ItemSearch1;
            ItemSearchResponse1 retVal = ((AWSECommerceServicePortType)(this)).ItemSearch(inValue);
            return retVal.ItemSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ItemLookupResponse1 AWSECommerceServicePortType.ItemLookup(ItemLookupRequest1 request) {
            return base.Channel.ItemLookup(request);
        }
        
        public ItemLookupResponse ItemLookup(ItemLookup ItemLookup1) {
            ItemLookupRequest1 inValue = new ItemLookupRequest1();
            inValue.ItemLookup = ItemLookup1;
            ItemLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).ItemLookup(inValue);
            return retVal.ItemLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BrowseNodeLookupResponse1 AWSECommerceServicePortType.BrowseNodeLookup(BrowseNodeLookupRequest1 request) {
            return base.Channel.BrowseNodeLookup(request);
        }
        
        public BrowseNodeLookupResponse BrowseNodeLookup(BrowseNodeLookup BrowseNodeLookup1) {
            BrowseNodeLookupRequest1 inValue = new BrowseNodeLookupRequest1();
            inValue.BrowseNodeLookup = BrowseNodeLookup1;
            BrowseNodeLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).BrowseNodeLookup(inValue);
            return retVal.BrowseNodeLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListSearchResponse1 AWSECommerceServicePortType.ListSearch(ListSearchRequest1 request) {
            return base.Channel.ListSearch(request);
        }
        
        public ListSearchResponse ListSearch(ListSearch ListSearch1) {
            ListSearchRequest1 inValue = new ListSearchRequest1();
            inValue.ListSearch = ListSearch1;
            ListSearchResponse1 retVal = ((AWSECommerceServicePortType)(this)).ListSearch(inValue);
            return retVal.ListSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListLookupResponse1 AWSECommerceServicePortType.ListLookup(ListLookupRequest1 request) {
            return base.Channel.ListLookup(request);
        }
        
        public ListLookupResponse ListLookup(ListLookup ListLookup1) {
            ListLookupRequest1 inValue = new ListLookupRequest1();
            inValue.ListLookup = ListLookup1;
            ListLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).ListLookup(inValue);
            return retVal.ListLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CustomerContentSearchResponse1 AWSECommerceServicePortType.CustomerContentSearch(CustomerContentSearchRequest1 request) {
            return base.Channel.CustomerContentSearch(request);
        }
        
        public CustomerContentSearchResponse CustomerContentSearch(CustomerContentSearch CustomerContentSearch1) {
            CustomerContentSearchRequest1 inValue = new CustomerContentSearchRequest1();
            inValue.CustomerContentSearch = CustomerContentSearch1;
            CustomerContentSearchResponse1 retVal = ((AWSECommerceServicePortType)(this)).CustomerContentSearch(inValue);
            return retVal.CustomerContentSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CustomerContentLookupResponse1 AWSECommerceServicePortType.CustomerContentLookup(CustomerContentLookupRequest1 request) {
            return base.Channel.CustomerContentLookup(request);
        }
        
        public CustomerContentLookupResponse CustomerContentLookup(CustomerContentLookup CustomerContentLookup1) {
            CustomerContentLookupRequest1 inValue = new CustomerContentLookupRequest1();
            inValue.CustomerContentLookup = CustomerContentLookup1;
            CustomerContentLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).CustomerContentLookup(inValue);
            return retVal.CustomerContentLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SimilarityLookupResponse1 AWSECommerceServicePortType.SimilarityLookup(SimilarityLookupRequest1 request) {
            return base.Channel.SimilarityLookup(request);
        }
        
        public SimilarityLookupResponse SimilarityLookup(SimilarityLookup SimilarityLookup1) {
            SimilarityLookupRequest1 inValue = new SimilarityLookupRequest1();
            inValue.SimilarityLookup = SimilarityLookup1;
            SimilarityLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).SimilarityLookup(inValue);
            return retVal.SimilarityLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SellerLookupResponse1 AWSECommerceServicePortType.SellerLookup(SellerLookupRequest1 request) {
            return base.Channel.SellerLookup(request);
        }
        
        public SellerLookupResponse SellerLookup(SellerLookup SellerLookup1) {
            SellerLookupRequest1 inValue = new SellerLookupRequest1();
            inValue.SellerLookup = SellerLookup1;
            SellerLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).SellerLookup(inValue);
            return retVal.SellerLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CartGetResponse1 AWSECommerceServicePortType.CartGet(CartGetRequest1 request) {
            return base.Channel.CartGet(request);
        }
        
        public CartGetResponse CartGet(CartGet CartGet1) {
            CartGetRequest1 inValue = new CartGetRequest1();
            inValue.CartGet = CartGet1;
            CartGetResponse1 retVal = ((AWSECommerceServicePortType)(this)).CartGet(inValue);
            return retVal.CartGetResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CartAddResponse1 AWSECommerceServicePortType.CartAdd(CartAddRequest1 request) {
            return base.Channel.CartAdd(request);
        }
        
        public CartAddResponse CartAdd(CartAdd CartAdd1) {
            CartAddRequest1 inValue = new CartAddRequest1();
            inValue.CartAdd = CartAdd1;
            CartAddResponse1 retVal = ((AWSECommerceServicePortType)(this)).CartAdd(inValue);
            return retVal.CartAddResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CartCreateResponse1 AWSECommerceServicePortType.CartCreate(CartCreateRequest1 request) {
            return base.Channel.CartCreate(request);
        }
        
        public CartCreateResponse CartCreate(CartCreate CartCreate1) {
            CartCreateRequest1 inValue = new CartCreateRequest1();
            inValue.CartCreate = CartCreate1;
            CartCreateResponse1 retVal = ((AWSECommerceServicePortType)(this)).CartCreate(inValue);
            return retVal.CartCreateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CartModifyResponse1 AWSECommerceServicePortType.CartModify(CartModifyRequest1 request) {
            return base.Channel.CartModify(request);
        }
        
        public CartModifyResponse CartModify(CartModify CartModify1) {
            CartModifyRequest1 inValue = new CartModifyRequest1();
            inValue.CartModify = CartModify1;
            CartModifyResponse1 retVal = ((AWSECommerceServicePortType)(this)).CartModify(inValue);
            return retVal.CartModifyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CartClearResponse1 AWSECommerceServicePortType.CartClear(CartClearRequest1 request) {
            return base.Channel.CartClear(request);
        }
        
        public CartClearResponse CartClear(CartClear CartClear1) {
            CartClearRequest1 inValue = new CartClearRequest1();
            inValue.CartClear = CartClear1;
            CartClearResponse1 retVal = ((AWSECommerceServicePortType)(this)).CartClear(inValue);
            return retVal.CartClearResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransactionLookupResponse1 AWSECommerceServicePortType.TransactionLookup(TransactionLookupRequest1 request) {
            return base.Channel.TransactionLookup(request);
        }
        
        public TransactionLookupResponse TransactionLookup(TransactionLookup TransactionLookup1) {
            TransactionLookupRequest1 inValue = new TransactionLookupRequest1();
            inValue.TransactionLookup = TransactionLookup1;
            TransactionLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).TransactionLookup(inValue);
            return retVal.TransactionLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SellerListingSearchResponse1 AWSECommerceServicePortType.SellerListingSearch(SellerListingSearchRequest1 request) {
            return base.Channel.SellerListingSearch(request);
        }
        
        public SellerListingSearchResponse SellerListingSearch(SellerListingSearch SellerListingSearch1) {
            SellerListingSearchRequest1 inValue = new SellerListingSearchRequest1();
            inValue.SellerListingSearch = SellerListingSearch1;
            SellerListingSearchResponse1 retVal = ((AWSECommerceServicePortType)(this)).SellerListingSearch(inValue);
            return retVal.SellerListingSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SellerListingLookupResponse1 AWSECommerceServicePortType.SellerListingLookup(SellerListingLookupRequest1 request) {
            return base.Channel.SellerListingLookup(request);
        }
        
        public SellerListingLookupResponse SellerListingLookup(SellerListingLookup SellerListingLookup1) {
            SellerListingLookupRequest1 inValue = new SellerListingLookupRequest1();
            inValue.SellerListingLookup = SellerListingLookup1;
            SellerListingLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).SellerListingLookup(inValue);
            return retVal.SellerListingLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TagLookupResponse1 AWSECommerceServicePortType.TagLookup(TagLookupRequest1 request) {
            return base.Channel.TagLookup(request);
        }
        
        public TagLookupResponse TagLookup(TagLookup TagLookup1) {
            TagLookupRequest1 inValue = new TagLookupRequest1();
            inValue.TagLookup = TagLookup1;
            TagLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).TagLookup(inValue);
            return retVal.TagLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VehicleSearchResponse1 AWSECommerceServicePortType.VehicleSearch(VehicleSearchRequest1 request) {
            return base.Channel.VehicleSearch(request);
        }
        
        public VehicleSearchResponse VehicleSearch(VehicleSearch VehicleSearch1) {
            VehicleSearchRequest1 inValue = new VehicleSearchRequest1();
            inValue.VehicleSearch = VehicleSearch1;
            VehicleSearchResponse1 retVal = ((AWSECommerceServicePortType)(this)).VehicleSearch(inValue);
            return retVal.VehicleSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VehiclePartSearchResponse1 AWSECommerceServicePortType.VehiclePartSearch(VehiclePartSearchRequest1 request) {
            return base.Channel.VehiclePartSearch(request);
        }
        
        public VehiclePartSearchResponse VehiclePartSearch(VehiclePartSearch VehiclePartSearch1) {
            VehiclePartSearchRequest1 inValue = new VehiclePartSearchRequest1();
            inValue.VehiclePartSearch = VehiclePartSearch1;
            VehiclePartSearchResponse1 retVal = ((AWSECommerceServicePortType)(this)).VehiclePartSearch(inValue);
            return retVal.VehiclePartSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VehiclePartLookupResponse1 AWSECommerceServicePortType.VehiclePartLookup(VehiclePartLookupRequest1 request) {
            return base.Channel.VehiclePartLookup(request);
        }
        
        public VehiclePartLookupResponse VehiclePartLookup(VehiclePartLookup VehiclePartLookup1) {
            VehiclePartLookupRequest1 inValue = new VehiclePartLookupRequest1();
            inValue.VehiclePartLookup = VehiclePartLookup1;
            VehiclePartLookupResponse1 retVal = ((AWSECommerceServicePortType)(this)).VehiclePartLookup(inValue);
            return retVal.VehiclePartLookupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MultiOperationResponse1 AWSECommerceServicePortType.MultiOperation(MultiOperationRequest request) {
            return base.Channel.MultiOperation(request);
        }
        
        public MultiOperationResponse MultiOperation(MultiOperation MultiOperation1) {
            MultiOperationRequest inValue = new MultiOperationRequest();
            inValue.MultiOperation = MultiOperation1;
            MultiOperationResponse1 retVal = ((AWSECommerceServicePortType)(this)).MultiOperation(inValue);
            return retVal.MultiOperationResponse;
        }
    }
}
