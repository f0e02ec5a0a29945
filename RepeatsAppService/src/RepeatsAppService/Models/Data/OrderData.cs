// Data contracts the service names but the repo did not hold, written from their callers in 002 and
// 004 with only the members those use, in the shape of the generated contracts beside them.
namespace RepeatsAppService.Models.Data {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RepeatItem", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class RepeatItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DescriptionField;
        
        private string DmdCodeField;
        
        private string DosageField;
        
        private bool InBasketField;
        
        private bool IsLithiumField;
        
        private bool IsWarfarinField;
        
        private string IssueCommentField;
        
        private System.Nullable<System.DateTime> IssueCommentDateField;
        
        private int IssueLeadTimeField;
        
        private double ItemCostField;
        
        private System.Guid ItemGuidField;
        
        private int ItemIdField;
        
        private string ItemStatusField;
        
        private string RequestStatusField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DmdCode {
            get {
                return this.DmdCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DmdCodeField, value) != true)) {
                    this.DmdCodeField = value;
                    this.RaisePropertyChanged("DmdCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Dosage {
            get {
                return this.DosageField;
            }
            set {
                if ((object.ReferenceEquals(this.DosageField, value) != true)) {
                    this.DosageField = value;
                    this.RaisePropertyChanged("Dosage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool InBasket {
            get {
                return this.InBasketField;
            }
            set {
                if ((this.InBasketField.Equals(value) != true)) {
                    this.InBasketField = value;
                    this.RaisePropertyChanged("InBasket");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLithium {
            get {
                return this.IsLithiumField;
            }
            set {
                if ((this.IsLithiumField.Equals(value) != true)) {
                    this.IsLithiumField = value;
                    this.RaisePropertyChanged("IsLithium");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWarfarin {
            get {
                return this.IsWarfarinField;
            }
            set {
                if ((this.IsWarfarinField.Equals(value) != true)) {
                    this.IsWarfarinField = value;
                    this.RaisePropertyChanged("IsWarfarin");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IssueComment {
            get {
                return this.IssueCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.IssueCommentField, value) != true)) {
                    this.IssueCommentField = value;
                    this.RaisePropertyChanged("IssueComment");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IssueCommentDate {
            get {
                return this.IssueCommentDateField;
            }
            set {
                if ((this.IssueCommentDateField.Equals(value) != true)) {
                    this.IssueCommentDateField = value;
                    this.RaisePropertyChanged("IssueCommentDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IssueLeadTime {
            get {
                return this.IssueLeadTimeField;
            }
            set {
                if ((this.IssueLeadTimeField.Equals(value) != true)) {
                    this.IssueLeadTimeField = value;
                    this.RaisePropertyChanged("IssueLeadTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ItemCost {
            get {
                return this.ItemCostField;
            }
            set {
                if ((this.ItemCostField.Equals(value) != true)) {
                    this.ItemCostField = value;
                    this.RaisePropertyChanged("ItemCost");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ItemGuid {
            get {
                return this.ItemGuidField;
            }
            set {
                if ((this.ItemGuidField.Equals(value) != true)) {
                    this.ItemGuidField = value;
                    this.RaisePropertyChanged("ItemGuid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ItemId {
            get {
                return this.ItemIdField;
            }
            set {
                if ((this.ItemIdField.Equals(value) != true)) {
                    this.ItemIdField = value;
                    this.RaisePropertyChanged("ItemId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemStatus {
            get {
                return this.ItemStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemStatusField, value) != true)) {
                    this.ItemStatusField = value;
                    this.RaisePropertyChanged("ItemStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestStatus {
            get {
                return this.RequestStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestStatusField, value) != true)) {
                    this.RequestStatusField = value;
                    this.RaisePropertyChanged("RequestStatus");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewOrder", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class NewOrder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string EarlyOrderReasonField;
        
        private System.Nullable<int> ExistingRequestOrderIdField;
        
        private string LithiumAnswersField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCRequestItem> OTCItemsField;
        
        private string PaymentNonceField;
        
        private System.Nullable<System.DateTime> PrescriptionDueDateField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> RepeatItemsField;
        
        private string WarfarinAnswersField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EarlyOrderReason {
            get {
                return this.EarlyOrderReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.EarlyOrderReasonField, value) != true)) {
                    this.EarlyOrderReasonField = value;
                    this.RaisePropertyChanged("EarlyOrderReason");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ExistingRequestOrderId {
            get {
                return this.ExistingRequestOrderIdField;
            }
            set {
                if ((this.ExistingRequestOrderIdField.Equals(value) != true)) {
                    this.ExistingRequestOrderIdField = value;
                    this.RaisePropertyChanged("ExistingRequestOrderId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LithiumAnswers {
            get {
                return this.LithiumAnswersField;
            }
            set {
                if ((object.ReferenceEquals(this.LithiumAnswersField, value) != true)) {
                    this.LithiumAnswersField = value;
                    this.RaisePropertyChanged("LithiumAnswers");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCRequestItem> OTCItems {
            get {
                return this.OTCItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.OTCItemsField, value) != true)) {
                    this.OTCItemsField = value;
                    this.RaisePropertyChanged("OTCItems");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentNonce {
            get {
                return this.PaymentNonceField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentNonceField, value) != true)) {
                    this.PaymentNonceField = value;
                    this.RaisePropertyChanged("PaymentNonce");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PrescriptionDueDate {
            get {
                return this.PrescriptionDueDateField;
            }
            set {
                if ((this.PrescriptionDueDateField.Equals(value) != true)) {
                    this.PrescriptionDueDateField = value;
                    this.RaisePropertyChanged("PrescriptionDueDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> RepeatItems {
            get {
                return this.RepeatItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.RepeatItemsField, value) != true)) {
                    this.RepeatItemsField = value;
                    this.RaisePropertyChanged("RepeatItems");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WarfarinAnswers {
            get {
                return this.WarfarinAnswersField;
            }
            set {
                if ((object.ReferenceEquals(this.WarfarinAnswersField, value) != true)) {
                    this.WarfarinAnswersField = value;
                    this.RaisePropertyChanged("WarfarinAnswers");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Order", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Order : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool CanRTSField;
        
        private System.DateTime CreationDateField;
        
        private RepeatsAppService.Models.Data.Address DeliveryAddressField;
        
        private System.Nullable<System.DateTime> EstimatedDeliveryDateField;
        
        private System.Nullable<System.DateTime> EstimatedDespatchDateField;
        
        private bool HasIssueField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> ItemsField;
        
        private string MagicLinkField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCRequestItem> OTCItemsField;
        
        private string OrderNumberField;
        
        private string RequestStatusField;
        
        private double TotalField;
        
        private string TrackingIdField;
        
        private string WMOStatusField;
        
        private string XMLMsgIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanRTS {
            get {
                return this.CanRTSField;
            }
            set {
                if ((this.CanRTSField.Equals(value) != true)) {
                    this.CanRTSField = value;
                    this.RaisePropertyChanged("CanRTS");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                if ((this.CreationDateField.Equals(value) != true)) {
                    this.CreationDateField = value;
                    this.RaisePropertyChanged("CreationDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.Address DeliveryAddress {
            get {
                return this.DeliveryAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryAddressField, value) != true)) {
                    this.DeliveryAddressField = value;
                    this.RaisePropertyChanged("DeliveryAddress");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EstimatedDeliveryDate {
            get {
                return this.EstimatedDeliveryDateField;
            }
            set {
                if ((this.EstimatedDeliveryDateField.Equals(value) != true)) {
                    this.EstimatedDeliveryDateField = value;
                    this.RaisePropertyChanged("EstimatedDeliveryDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EstimatedDespatchDate {
            get {
                return this.EstimatedDespatchDateField;
            }
            set {
                if ((this.EstimatedDespatchDateField.Equals(value) != true)) {
                    this.EstimatedDespatchDateField = value;
                    this.RaisePropertyChanged("EstimatedDespatchDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasIssue {
            get {
                return this.HasIssueField;
            }
            set {
                if ((this.HasIssueField.Equals(value) != true)) {
                    this.HasIssueField = value;
                    this.RaisePropertyChanged("HasIssue");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> Items {
            get {
                return this.ItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemsField, value) != true)) {
                    this.ItemsField = value;
                    this.RaisePropertyChanged("Items");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MagicLink {
            get {
                return this.MagicLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.MagicLinkField, value) != true)) {
                    this.MagicLinkField = value;
                    this.RaisePropertyChanged("MagicLink");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCRequestItem> OTCItems {
            get {
                return this.OTCItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.OTCItemsField, value) != true)) {
                    this.OTCItemsField = value;
                    this.RaisePropertyChanged("OTCItems");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumberField, value) != true)) {
                    this.OrderNumberField = value;
                    this.RaisePropertyChanged("OrderNumber");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestStatus {
            get {
                return this.RequestStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestStatusField, value) != true)) {
                    this.RequestStatusField = value;
                    this.RaisePropertyChanged("RequestStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Total {
            get {
                return this.TotalField;
            }
            set {
                if ((this.TotalField.Equals(value) != true)) {
                    this.TotalField = value;
                    this.RaisePropertyChanged("Total");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackingId {
            get {
                return this.TrackingIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackingIdField, value) != true)) {
                    this.TrackingIdField = value;
                    this.RaisePropertyChanged("TrackingId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WMOStatus {
            get {
                return this.WMOStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.WMOStatusField, value) != true)) {
                    this.WMOStatusField = value;
                    this.RaisePropertyChanged("WMOStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XMLMsgId {
            get {
                return this.XMLMsgIdField;
            }
            set {
                if ((object.ReferenceEquals(this.XMLMsgIdField, value) != true)) {
                    this.XMLMsgIdField = value;
                    this.RaisePropertyChanged("XMLMsgId");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OTCItem", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class OTCItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int CarouselField;
        
        private string DescriptionField;
        
        private string ImageNameField;
        
        private string IngredientsField;
        
        private string NameField;
        
        private System.Nullable<double> OfferPriceField;
        
        private string PackSizeField;
        
        private double PriceField;
        
        private int QuantityField;
        
        private System.Nullable<decimal> RatingField;
        
        private int RestrictionQuantityField;
        
        private string WarningField;
        
        private int XSellProductIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Carousel {
            get {
                return this.CarouselField;
            }
            set {
                if ((this.CarouselField.Equals(value) != true)) {
                    this.CarouselField = value;
                    this.RaisePropertyChanged("Carousel");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageName {
            get {
                return this.ImageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageNameField, value) != true)) {
                    this.ImageNameField = value;
                    this.RaisePropertyChanged("ImageName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ingredients {
            get {
                return this.IngredientsField;
            }
            set {
                if ((object.ReferenceEquals(this.IngredientsField, value) != true)) {
                    this.IngredientsField = value;
                    this.RaisePropertyChanged("Ingredients");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OfferPrice {
            get {
                return this.OfferPriceField;
            }
            set {
                if ((this.OfferPriceField.Equals(value) != true)) {
                    this.OfferPriceField = value;
                    this.RaisePropertyChanged("OfferPrice");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PackSize {
            get {
                return this.PackSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.PackSizeField, value) != true)) {
                    this.PackSizeField = value;
                    this.RaisePropertyChanged("PackSize");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Rating {
            get {
                return this.RatingField;
            }
            set {
                if ((this.RatingField.Equals(value) != true)) {
                    this.RatingField = value;
                    this.RaisePropertyChanged("Rating");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RestrictionQuantity {
            get {
                return this.RestrictionQuantityField;
            }
            set {
                if ((this.RestrictionQuantityField.Equals(value) != true)) {
                    this.RestrictionQuantityField = value;
                    this.RaisePropertyChanged("RestrictionQuantity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Warning {
            get {
                return this.WarningField;
            }
            set {
                if ((object.ReferenceEquals(this.WarningField, value) != true)) {
                    this.WarningField = value;
                    this.RaisePropertyChanged("Warning");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int XSellProductID {
            get {
                return this.XSellProductIDField;
            }
            set {
                if ((this.XSellProductIDField.Equals(value) != true)) {
                    this.XSellProductIDField = value;
                    this.RaisePropertyChanged("XSellProductID");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OTCRequestItem", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class OTCRequestItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DescriptionField;
        
        private double PriceField;
        
        private int QuantityField;
        
        private int XSellProductIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int XSellProductID {
            get {
                return this.XSellProductIDField;
            }
            set {
                if ((this.XSellProductIDField.Equals(value) != true)) {
                    this.XSellProductIDField = value;
                    this.RaisePropertyChanged("XSellProductID");
                }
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
}
