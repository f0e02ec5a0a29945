#if REPEATS_PROXY_FAMILY_P // left out: an older proxy generation (Repeats.RepeatsAppService.* XML names) whose contracts clash with the ones built, a duplicate IRepeatsAppSrv, and the client attributes (kept once on src/RepeatsAppService/RepeatsAppSrvClient.cs); only the client part below is built
namespace RepeatsAppService.Models.Data {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Exemption", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Data")]
    [System.SerializableAttribute()]
    public partial class Exemption : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExtemptionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicationRxcuiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PatientIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimeCreatedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
                    this.CategoryField = value;
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ExtemptionId {
            get {
                return this.ExtemptionIdField;
            }
            set {
                if ((this.ExtemptionIdField.Equals(value) != true)) {
                    this.ExtemptionIdField = value;
                    this.RaisePropertyChanged("ExtemptionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MedicationRxcui {
            get {
                return this.MedicationRxcuiField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicationRxcuiField, value) != true)) {
                    this.MedicationRxcuiField = value;
                    this.RaisePropertyChanged("MedicationRxcui");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PatientId {
            get {
                return this.PatientIdField;
            }
            set {
                if ((this.PatientIdField.Equals(value) != true)) {
                    this.PatientIdField = value;
                    this.RaisePropertyChanged("PatientId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Strength {
            get {
                return this.StrengthField;
            }
            set {
                if ((object.ReferenceEquals(this.StrengthField, value) != true)) {
                    this.StrengthField = value;
                    this.RaisePropertyChanged("Strength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime TimeCreated {
            get {
                return this.TimeCreatedField;
            }
            set {
                if ((this.TimeCreatedField.Equals(value) != true)) {
                    this.TimeCreatedField = value;
                    this.RaisePropertyChanged("TimeCreated");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityCredentials", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Data")]
    [System.SerializableAttribute()]
    public partial class SecurityCredentials : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationVersionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasscodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PatientIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ApplicationVersionNumber {
            get {
                return this.ApplicationVersionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationVersionNumberField, value) != true)) {
                    this.ApplicationVersionNumberField = value;
                    this.RaisePropertyChanged("ApplicationVersionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Passcode {
            get {
                return this.PasscodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PasscodeField, value) != true)) {
                    this.PasscodeField = value;
                    this.RaisePropertyChanged("Passcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PatientId {
            get {
                return this.PatientIdField;
            }
            set {
                if ((this.PatientIdField.Equals(value) != true)) {
                    this.PatientIdField = value;
                    this.RaisePropertyChanged("PatientId");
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


namespace RepeatsAppService.Models.Results {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseResult", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.ExemptionsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.NotificationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.OrdersResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.PatientDeviceLinkResult))]
    public partial class BaseResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RepeatsAppService.Models.Results.ErrorType ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RepeatsAppService.Models.Results.ErrorType Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((this.ErrorField.Equals(value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExemptionsResult", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    public partial class ExemptionsResult : RepeatsAppService.Models.Results.BaseResult {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RepeatsAppService.Models.Data.Exemption[] ExemptionsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RepeatsAppService.Models.Data.Exemption[] Exemptions {
            get {
                return this.ExemptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExemptionsField, value) != true)) {
                    this.ExemptionsField = value;
                    this.RaisePropertyChanged("Exemptions");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PracticeNotFound = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PatientNotFound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAuthorized = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RememberedAccountNotFound = 3,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationResult", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    public partial class NotificationResult : RepeatsAppService.Models.Results.BaseResult {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlertMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RepeatsAppService.Models.Results.Message[] ItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PatientIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PushKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecievePushField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UnreadNotificationsCountField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AlertMessage {
            get {
                return this.AlertMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertMessageField, value) != true)) {
                    this.AlertMessageField = value;
                    this.RaisePropertyChanged("AlertMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RepeatsAppService.Models.Results.Message[] Items {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PatientId {
            get {
                return this.PatientIdField;
            }
            set {
                if ((this.PatientIdField.Equals(value) != true)) {
                    this.PatientIdField = value;
                    this.RaisePropertyChanged("PatientId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PushKey {
            get {
                return this.PushKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.PushKeyField, value) != true)) {
                    this.PushKeyField = value;
                    this.RaisePropertyChanged("PushKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool RecievePush {
            get {
                return this.RecievePushField;
            }
            set {
                if ((this.RecievePushField.Equals(value) != true)) {
                    this.RecievePushField = value;
                    this.RaisePropertyChanged("RecievePush");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int UnreadNotificationsCount {
            get {
                return this.UnreadNotificationsCountField;
            }
            set {
                if ((this.UnreadNotificationsCountField.Equals(value) != true)) {
                    this.UnreadNotificationsCountField = value;
                    this.RaisePropertyChanged("UnreadNotificationsCount");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrdersResult", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    public partial class OrdersResult : RepeatsAppService.Models.Results.BaseResult {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RepeatsAppService.Models.Results.Order[] PlansField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RepeatsAppService.Models.Results.Order[] Plans {
            get {
                return this.PlansField;
            }
            set {
                if ((object.ReferenceEquals(this.PlansField, value) != true)) {
                    this.PlansField = value;
                    this.RaisePropertyChanged("Plans");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientDeviceLinkResult", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    public partial class PatientDeviceLinkResult : RepeatsAppService.Models.Results.BaseResult {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RepeatsAppService.DataBaseController.DataObjects.AccountInformation[] PatientDeviceLinkInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PushKeyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RepeatsAppService.DataBaseController.DataObjects.AccountInformation[] PatientDeviceLinkInfo {
            get {
                return this.PatientDeviceLinkInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientDeviceLinkInfoField, value) != true)) {
                    this.PatientDeviceLinkInfoField = value;
                    this.RaisePropertyChanged("PatientDeviceLinkInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PushKey {
            get {
                return this.PushKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.PushKeyField, value) != true)) {
                    this.PushKeyField = value;
                    this.RaisePropertyChanged("PushKey");
                }
            }
        }
    }
}


namespace RepeatsAppService.Models.Data {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Notification", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Da" +
        "ta")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.Message))]
    public partial class Notification : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NotificationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PatientIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StatusField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int NotificationID {
            get {
                return this.NotificationIDField;
            }
            set {
                if ((this.NotificationIDField.Equals(value) != true)) {
                    this.NotificationIDField = value;
                    this.RaisePropertyChanged("NotificationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PatientID {
            get {
                return this.PatientIDField;
            }
            set {
                if ((this.PatientIDField.Equals(value) != true)) {
                    this.PatientIDField = value;
                    this.RaisePropertyChanged("PatientID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime Received {
            get {
                return this.ReceivedField;
            }
            set {
                if ((this.ReceivedField.Equals(value) != true)) {
                    this.ReceivedField = value;
                    this.RaisePropertyChanged("Received");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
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


namespace RepeatsAppService.Models.Results {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Message", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    public partial class Message : RepeatsAppService.Models.Data.Notification {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyField;
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public new System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Body {
            get {
                return this.BodyField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyField, value) != true)) {
                    this.BodyField = value;
                    this.RaisePropertyChanged("Body");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Order", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    [System.SerializableAttribute()]
    public partial class Order : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DosageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDMEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastFillDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicationRxcuiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PharmacyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrescriberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ROARouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RepeatsAppService.Models.Results.OrderStatus StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SubscriptionIDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsDME {
            get {
                return this.IsDMEField;
            }
            set {
                if ((this.IsDMEField.Equals(value) != true)) {
                    this.IsDMEField = value;
                    this.RaisePropertyChanged("IsDME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime LastFillDate {
            get {
                return this.LastFillDateField;
            }
            set {
                if ((this.LastFillDateField.Equals(value) != true)) {
                    this.LastFillDateField = value;
                    this.RaisePropertyChanged("LastFillDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MedicationRxcui {
            get {
                return this.MedicationRxcuiField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicationRxcuiField, value) != true)) {
                    this.MedicationRxcuiField = value;
                    this.RaisePropertyChanged("MedicationRxcui");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                if ((this.OrderIDField.Equals(value) != true)) {
                    this.OrderIDField = value;
                    this.RaisePropertyChanged("OrderID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Pharmacy {
            get {
                return this.PharmacyField;
            }
            set {
                if ((object.ReferenceEquals(this.PharmacyField, value) != true)) {
                    this.PharmacyField = value;
                    this.RaisePropertyChanged("Pharmacy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Prescriber {
            get {
                return this.PrescriberField;
            }
            set {
                if ((object.ReferenceEquals(this.PrescriberField, value) != true)) {
                    this.PrescriberField = value;
                    this.RaisePropertyChanged("Prescriber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ROARoute {
            get {
                return this.ROARouteField;
            }
            set {
                if ((object.ReferenceEquals(this.ROARouteField, value) != true)) {
                    this.ROARouteField = value;
                    this.RaisePropertyChanged("ROARoute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RepeatsAppService.Models.Results.OrderStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> SubscriptionID {
            get {
                return this.SubscriptionIDField;
            }
            set {
                if ((this.SubscriptionIDField.Equals(value) != true)) {
                    this.SubscriptionIDField = value;
                    this.RaisePropertyChanged("SubscriptionID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderStatus", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Re" +
        "sults")]
    public enum OrderStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Approved = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Denied = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReviewReqd = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Voided = 3,
    }
}


namespace RepeatsAppService.DataBaseController.DataObjects {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountInformation", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.DataB" +
        "aseController.DataObjects")]
    [System.SerializableAttribute()]
    public partial class AccountInformation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PatientIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PatientId {
            get {
                return this.PatientIdField;
            }
            set {
                if ((this.PatientIdField.Equals(value) != true)) {
                    this.PatientIdField = value;
                    this.RaisePropertyChanged("PatientId");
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


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.SerializableAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Un" +
    "handledExceptions")]
public partial class OperationContractException : object, System.Runtime.Serialization.IExtensibleDataObject {
    
    [System.NonSerializedAttribute()]
    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Exception ExceptionField;
    
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public System.Exception Exception {
        get {
            return this.ExceptionField;
        }
        set {
            this.ExceptionField = value;
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IRepeatsAppSrv")]
public interface IRepeatsAppSrv {
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddExemptionV2", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddExemptionV2Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/AddExemptionV2OperationContractEx" +
        "ceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Un" +
        "handledExceptions")]
    System.IAsyncResult BeginAddExemptionV2(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.ExemptionsResult EndAddExemptionV2(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/DeleteExemption", ReplyAction="http://tempuri.org/IRepeatsAppSrv/DeleteExemptionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/DeleteExemptionOperationContractEx" +
        "ceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Un" +
        "handledExceptions")]
    System.IAsyncResult BeginDeleteExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int exemptionId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndDeleteExemption(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateExemption", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateExemptionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/UpdateExemptionOperationContractEx" +
        "ceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Un" +
        "handledExceptions")]
    System.IAsyncResult BeginUpdateExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateExemption(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetNotifications", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetNotificationsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/GetNotificationsOperationContractExc" +
        "eptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models.Un" +
        "handledExceptions")]
    System.IAsyncResult BeginGetNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.NotificationResult EndGetNotifications(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/RegisterForNotifications", ReplyAction="http://tempuri.org/IRepeatsAppSrv/RegisterForNotificationsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/RegisterForNotificationsOperation" +
        "ContractExceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService" +
        ".Models.UnhandledExceptions")]
    System.IAsyncResult BeginRegisterForNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndRegisterForNotifications(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateNotificationStatus", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateNotificationStatusResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/UpdateNotificationStatusOperati" +
        "onContractExceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppServi" +
        "ce.Models.UnhandledExceptions")]
    System.IAsyncResult BeginUpdateNotificationStatus(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Notification notification, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateNotificationStatus(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetRememberedAccounts", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetRememberedAccountsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/GetRememberedAccountsOperationCont" +
        "ractExceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Mo" +
        "dels.UnhandledExceptions")]
    System.IAsyncResult BeginGetRememberedAccounts(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.PatientDeviceLinkResult EndGetRememberedAccounts(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/ForgetAccount", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ForgetAccountResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/ForgetAccountOperationContract" +
        "ExceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models" +
        ".UnhandledExceptions")]
    System.IAsyncResult BeginForgetAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int patientId, string deviceId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndForgetAccount(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/NotificationReceived", ReplyAction="http://tempuri.org/IRepeatsAppSrv/NotificationReceivedResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/NotificationReceivedOperatio" +
        "nContractExceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppServi" +
        "ce.Models.UnhandledExceptions")]
    System.IAsyncResult BeginNotificationReceived(int notificationId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndNotificationReceived(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetOrdersList", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetOrdersListResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(OperationContractException), Action="http://tempuri.org/IRepeatsAppSrv/GetOrdersListOperationContracte" +
        "xceptionFault", Name="OperationContractException", Namespace="http://schemas.datacontract.org/2004/07/Repeats.RepeatsAppService.Models." +
        "UnhandledExceptions")]
    System.IAsyncResult BeginGetOrdersList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<bool> fetchOTC, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.OrdersResult EndGetOrdersList(System.IAsyncResult result);
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
#endif
namespace RepeatsAppService {
public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginAddExemptionV2(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginAddExemptionV2(sessionDetails, exemptionDetails, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.ExemptionsResult IRepeatsAppSrv.EndAddExemptionV2(System.IAsyncResult result) {
        return base.Channel.EndAddExemptionV2(result);
    }
    
    private System.IAsyncResult OnBeginAddExemptionV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        RepeatsAppService.Models.Data.Exemption exemptionDetails = ((RepeatsAppService.Models.Data.Exemption)(inValues[1]));
        return ((IRepeatsAppSrv)(this)).BeginAddExemptionV2(sessionDetails, exemptionDetails, callback, asyncState);
    }
    
    private object[] OnEndAddExemptionV2(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.ExemptionsResult retVal = ((IRepeatsAppSrv)(this)).EndAddExemptionV2(result);
        return new object[] {
                retVal};
    }
    
    private void OnAddExemptionV2Completed(object state) {
        if ((this.AddExemptionV2Completed != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.AddExemptionV2Completed(this, new AddExemptionV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void AddExemptionV2Async(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails) {
        this.AddExemptionV2Async(sessionDetails, exemptionDetails, null);
    }
    
    public void AddExemptionV2Async(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, object userState) {
        if ((this.onBeginAddExemptionV2Delegate == null)) {
            this.onBeginAddExemptionV2Delegate = new BeginOperationDelegate(this.OnBeginAddExemptionV2);
        }
        if ((this.onEndAddExemptionV2Delegate == null)) {
            this.onEndAddExemptionV2Delegate = new EndOperationDelegate(this.OnEndAddExemptionV2);
        }
        if ((this.onAddExemptionV2CompletedDelegate == null)) {
            this.onAddExemptionV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddExemptionV2Completed);
        }
        base.InvokeAsync(this.onBeginAddExemptionV2Delegate, new object[] {
                    sessionDetails,
                    exemptionDetails}, this.onEndAddExemptionV2Delegate, this.onAddExemptionV2CompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginDeleteExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int exemptionId, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginDeleteExemption(sessionDetails, exemptionId, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndDeleteExemption(System.IAsyncResult result) {
        return base.Channel.EndDeleteExemption(result);
    }
    
    private System.IAsyncResult OnBeginDeleteExemption(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        int exemptionId = ((int)(inValues[1]));
        return ((IRepeatsAppSrv)(this)).BeginDeleteExemption(sessionDetails, exemptionId, callback, asyncState);
    }
    
    private object[] OnEndDeleteExemption(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndDeleteExemption(result);
        return new object[] {
                retVal};
    }
    
    private void OnDeleteExemptionCompleted(object state) {
        if ((this.DeleteExemptionCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.DeleteExemptionCompleted(this, new DeleteExemptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void DeleteExemptionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int exemptionId) {
        this.DeleteExemptionAsync(sessionDetails, exemptionId, null);
    }
    
    public void DeleteExemptionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int exemptionId, object userState) {
        if ((this.onBeginDeleteExemptionDelegate == null)) {
            this.onBeginDeleteExemptionDelegate = new BeginOperationDelegate(this.OnBeginDeleteExemption);
        }
        if ((this.onEndDeleteExemptionDelegate == null)) {
            this.onEndDeleteExemptionDelegate = new EndOperationDelegate(this.OnEndDeleteExemption);
        }
        if ((this.onDeleteExemptionCompletedDelegate == null)) {
            this.onDeleteExemptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteExemptionCompleted);
        }
        base.InvokeAsync(this.onBeginDeleteExemptionDelegate, new object[] {
                    sessionDetails,
                    exemptionId}, this.onEndDeleteExemptionDelegate, this.onDeleteExemptionCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginUpdateExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginUpdateExemption(sessionDetails, exemptionDetails, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdateExemption(System.IAsyncResult result) {
        return base.Channel.EndUpdateExemption(result);
    }
    
    private System.IAsyncResult OnBeginUpdateExemption(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        RepeatsAppService.Models.Data.Exemption exemptionDetails = ((RepeatsAppService.Models.Data.Exemption)(inValues[1]));
        return ((IRepeatsAppSrv)(this)).BeginUpdateExemption(sessionDetails, exemptionDetails, callback, asyncState);
    }
    
    private object[] OnEndUpdateExemption(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdateExemption(result);
        return new object[] {
                retVal};
    }
    
    private void OnUpdateExemptionCompleted(object state) {
        if ((this.UpdateExemptionCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.UpdateExemptionCompleted(this, new UpdateExemptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void UpdateExemptionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails) {
        this.UpdateExemptionAsync(sessionDetails, exemptionDetails, null);
    }
    
    public void UpdateExemptionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, object userState) {
        if ((this.onBeginUpdateExemptionDelegate == null)) {
            this.onBeginUpdateExemptionDelegate = new BeginOperationDelegate(this.OnBeginUpdateExemption);
        }
        if ((this.onEndUpdateExemptionDelegate == null)) {
            this.onEndUpdateExemptionDelegate = new EndOperationDelegate(this.OnEndUpdateExemption);
        }
        if ((this.onUpdateExemptionCompletedDelegate == null)) {
            this.onUpdateExemptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateExemptionCompleted);
        }
        base.InvokeAsync(this.onBeginUpdateExemptionDelegate, new object[] {
                    sessionDetails,
                    exemptionDetails}, this.onEndUpdateExemptionDelegate, this.onUpdateExemptionCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginGetNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetNotifications(sessionDetails, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.NotificationResult IRepeatsAppSrv.EndGetNotifications(System.IAsyncResult result) {
        return base.Channel.EndGetNotifications(result);
    }
    
    private System.IAsyncResult OnBeginGetNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        return ((IRepeatsAppSrv)(this)).BeginGetNotifications(sessionDetails, callback, asyncState);
    }
    
    private object[] OnEndGetNotifications(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.NotificationResult retVal = ((IRepeatsAppSrv)(this)).EndGetNotifications(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetNotificationsCompleted(object state) {
        if ((this.GetNotificationsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GetNotificationsCompleted(this, new GetNotificationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetNotificationsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
        this.GetNotificationsAsync(sessionDetails, null);
    }
    
    public void GetNotificationsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
        if ((this.onBeginGetNotificationsDelegate == null)) {
            this.onBeginGetNotificationsDelegate = new BeginOperationDelegate(this.OnBeginGetNotifications);
        }
        if ((this.onEndGetNotificationsDelegate == null)) {
            this.onEndGetNotificationsDelegate = new EndOperationDelegate(this.OnEndGetNotifications);
        }
        if ((this.onGetNotificationsCompletedDelegate == null)) {
            this.onGetNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNotificationsCompleted);
        }
        base.InvokeAsync(this.onBeginGetNotificationsDelegate, new object[] {
                    sessionDetails}, this.onEndGetNotificationsDelegate, this.onGetNotificationsCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginRegisterForNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginRegisterForNotifications(sessionDetails, deviceId, pushKey, recievePush, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndRegisterForNotifications(System.IAsyncResult result) {
        return base.Channel.EndRegisterForNotifications(result);
    }
    
    private System.IAsyncResult OnBeginRegisterForNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        string deviceId = ((string)(inValues[1]));
        string pushKey = ((string)(inValues[2]));
        bool recievePush = ((bool)(inValues[3]));
        return ((IRepeatsAppSrv)(this)).BeginRegisterForNotifications(sessionDetails, deviceId, pushKey, recievePush, callback, asyncState);
    }
    
    private object[] OnEndRegisterForNotifications(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndRegisterForNotifications(result);
        return new object[] {
                retVal};
    }
    
    private void OnRegisterForNotificationsCompleted(object state) {
        if ((this.RegisterForNotificationsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.RegisterForNotificationsCompleted(this, new RegisterForNotificationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void RegisterForNotificationsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush) {
        this.RegisterForNotificationsAsync(sessionDetails, deviceId, pushKey, recievePush, null);
    }
    
    public void RegisterForNotificationsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush, object userState) {
        if ((this.onBeginRegisterForNotificationsDelegate == null)) {
            this.onBeginRegisterForNotificationsDelegate = new BeginOperationDelegate(this.OnBeginRegisterForNotifications);
        }
        if ((this.onEndRegisterForNotificationsDelegate == null)) {
            this.onEndRegisterForNotificationsDelegate = new EndOperationDelegate(this.OnEndRegisterForNotifications);
        }
        if ((this.onRegisterForNotificationsCompletedDelegate == null)) {
            this.onRegisterForNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterForNotificationsCompleted);
        }
        base.InvokeAsync(this.onBeginRegisterForNotificationsDelegate, new object[] {
                    sessionDetails,
                    deviceId,
                    pushKey,
                    recievePush}, this.onEndRegisterForNotificationsDelegate, this.onRegisterForNotificationsCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginUpdateNotificationStatus(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Notification notification, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginUpdateNotificationStatus(sessionDetails, notification, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdateNotificationStatus(System.IAsyncResult result) {
        return base.Channel.EndUpdateNotificationStatus(result);
    }
    
    private System.IAsyncResult OnBeginUpdateNotificationStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        RepeatsAppService.Models.Data.Notification notification = ((RepeatsAppService.Models.Data.Notification)(inValues[1]));
        return ((IRepeatsAppSrv)(this)).BeginUpdateNotificationStatus(sessionDetails, notification, callback, asyncState);
    }
    
    private object[] OnEndUpdateNotificationStatus(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdateNotificationStatus(result);
        return new object[] {
                retVal};
    }
    
    private void OnUpdateNotificationStatusCompleted(object state) {
        if ((this.UpdateNotificationStatusCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.UpdateNotificationStatusCompleted(this, new UpdateNotificationStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void UpdateNotificationStatusAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Notification notification) {
        this.UpdateNotificationStatusAsync(sessionDetails, notification, null);
    }
    
    public void UpdateNotificationStatusAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Notification notification, object userState) {
        if ((this.onBeginUpdateNotificationStatusDelegate == null)) {
            this.onBeginUpdateNotificationStatusDelegate = new BeginOperationDelegate(this.OnBeginUpdateNotificationStatus);
        }
        if ((this.onEndUpdateNotificationStatusDelegate == null)) {
            this.onEndUpdateNotificationStatusDelegate = new EndOperationDelegate(this.OnEndUpdateNotificationStatus);
        }
        if ((this.onUpdateNotificationStatusCompletedDelegate == null)) {
            this.onUpdateNotificationStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateNotificationStatusCompleted);
        }
        base.InvokeAsync(this.onBeginUpdateNotificationStatusDelegate, new object[] {
                    sessionDetails,
                    notification}, this.onEndUpdateNotificationStatusDelegate, this.onUpdateNotificationStatusCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginGetRememberedAccounts(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetRememberedAccounts(sessionDetails, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.PatientDeviceLinkResult IRepeatsAppSrv.EndGetRememberedAccounts(System.IAsyncResult result) {
        return base.Channel.EndGetRememberedAccounts(result);
    }
    
    private System.IAsyncResult OnBeginGetRememberedAccounts(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        return ((IRepeatsAppSrv)(this)).BeginGetRememberedAccounts(sessionDetails, callback, asyncState);
    }
    
    private object[] OnEndGetRememberedAccounts(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.PatientDeviceLinkResult retVal = ((IRepeatsAppSrv)(this)).EndGetRememberedAccounts(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetRememberedAccountsCompleted(object state) {
        if ((this.GetRememberedAccountsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GetRememberedAccountsCompleted(this, new GetRememberedAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetRememberedAccountsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
        this.GetRememberedAccountsAsync(sessionDetails, null);
    }
    
    public void GetRememberedAccountsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
        if ((this.onBeginGetRememberedAccountsDelegate == null)) {
            this.onBeginGetRememberedAccountsDelegate = new BeginOperationDelegate(this.OnBeginGetRememberedAccounts);
        }
        if ((this.onEndGetRememberedAccountsDelegate == null)) {
            this.onEndGetRememberedAccountsDelegate = new EndOperationDelegate(this.OnEndGetRememberedAccounts);
        }
        if ((this.onGetRememberedAccountsCompletedDelegate == null)) {
            this.onGetRememberedAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRememberedAccountsCompleted);
        }
        base.InvokeAsync(this.onBeginGetRememberedAccountsDelegate, new object[] {
                    sessionDetails}, this.onEndGetRememberedAccountsDelegate, this.onGetRememberedAccountsCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginForgetAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int patientId, string deviceId, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginForgetAccount(sessionDetails, patientId, deviceId, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndForgetAccount(System.IAsyncResult result) {
        return base.Channel.EndForgetAccount(result);
    }
    
    private System.IAsyncResult OnBeginForgetAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        int patientId = ((int)(inValues[1]));
        string deviceId = ((string)(inValues[2]));
        return ((IRepeatsAppSrv)(this)).BeginForgetAccount(sessionDetails, patientId, deviceId, callback, asyncState);
    }
    
    private object[] OnEndForgetAccount(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndForgetAccount(result);
        return new object[] {
                retVal};
    }
    
    private void OnForgetAccountCompleted(object state) {
        if ((this.ForgetAccountCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.ForgetAccountCompleted(this, new ForgetAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void ForgetAccountAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int patientId, string deviceId) {
        this.ForgetAccountAsync(sessionDetails, patientId, deviceId, null);
    }
    
    public void ForgetAccountAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int patientId, string deviceId, object userState) {
        if ((this.onBeginForgetAccountDelegate == null)) {
            this.onBeginForgetAccountDelegate = new BeginOperationDelegate(this.OnBeginForgetAccount);
        }
        if ((this.onEndForgetAccountDelegate == null)) {
            this.onEndForgetAccountDelegate = new EndOperationDelegate(this.OnEndForgetAccount);
        }
        if ((this.onForgetAccountCompletedDelegate == null)) {
            this.onForgetAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnForgetAccountCompleted);
        }
        base.InvokeAsync(this.onBeginForgetAccountDelegate, new object[] {
                    sessionDetails,
                    patientId,
                    deviceId}, this.onEndForgetAccountDelegate, this.onForgetAccountCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginNotificationReceived(int notificationId, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginNotificationReceived(notificationId, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndNotificationReceived(System.IAsyncResult result) {
        return base.Channel.EndNotificationReceived(result);
    }
    
    private System.IAsyncResult OnBeginNotificationReceived(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int notificationId = ((int)(inValues[0]));
        return ((IRepeatsAppSrv)(this)).BeginNotificationReceived(notificationId, callback, asyncState);
    }
    
    private object[] OnEndNotificationReceived(System.IAsyncResult result) {
        RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndNotificationReceived(result);
        return new object[] {
                retVal};
    }
    
    private void OnNotificationReceivedCompleted(object state) {
        if ((this.NotificationReceivedCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.NotificationReceivedCompleted(this, new NotificationReceivedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void NotificationReceivedAsync(int notificationId) {
        this.NotificationReceivedAsync(notificationId, null);
    }
    
    public void NotificationReceivedAsync(int notificationId, object userState) {
        if ((this.onBeginNotificationReceivedDelegate == null)) {
            this.onBeginNotificationReceivedDelegate = new BeginOperationDelegate(this.OnBeginNotificationReceived);
        }
        if ((this.onEndNotificationReceivedDelegate == null)) {
            this.onEndNotificationReceivedDelegate = new EndOperationDelegate(this.OnEndNotificationReceived);
        }
        if ((this.onNotificationReceivedCompletedDelegate == null)) {
            this.onNotificationReceivedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNotificationReceivedCompleted);
        }
        base.InvokeAsync(this.onBeginNotificationReceivedDelegate, new object[] {
                    notificationId}, this.onEndNotificationReceivedDelegate, this.onNotificationReceivedCompletedDelegate, userState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginGetOrdersList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<bool> fetchOTC, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetOrdersList(sessionDetails, fetchOTC, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.OrdersResult IRepeatsAppSrv.EndGetOrdersList(System.IAsyncResult result) {
        return base.Channel.EndGetOrdersList(result);
    }
    
    private System.IAsyncResult OnBeginGetOrdersList(object[] inValues, System.AsyncCallback callback, object asyncState) {
        RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
        System.Nullable<bool> fetchOTC = ((System.Nullable<bool>)(inValues[1]));
        return ((IRepeatsAppSrv)(this)).BeginGetOrdersList(sessionDetails, fetchOTC, callback, asyncState);
    }
}
}
