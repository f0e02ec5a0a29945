// Data contracts the service names but the repo did not hold, written from their callers in 002 and
// 004 with only the members those use, in the shape of the generated contracts beside them.
// The credentials travel polymorphically (i:type), so their four subclasses are known types.
namespace RepeatsAppService.Models.Data {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginCredentials", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.TempSession))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.LoginPin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.LoginPassword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.AutoLogin))]
    public class LoginCredentials : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> DateOfBirthField;
        
        private System.DateTime DeviceDateTimeField;
        
        private RepeatsAppService.Models.Data.DeviceInfo DeviceDetailsField;
        
        private string EmailField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                return this.DateOfBirthField;
            }
            set {
                if ((this.DateOfBirthField.Equals(value) != true)) {
                    this.DateOfBirthField = value;
                    this.RaisePropertyChanged("DateOfBirth");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DeviceDateTime {
            get {
                return this.DeviceDateTimeField;
            }
            set {
                if ((this.DeviceDateTimeField.Equals(value) != true)) {
                    this.DeviceDateTimeField = value;
                    this.RaisePropertyChanged("DeviceDateTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.DeviceInfo DeviceDetails {
            get {
                return this.DeviceDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceDetailsField, value) != true)) {
                    this.DeviceDetailsField = value;
                    this.RaisePropertyChanged("DeviceDetails");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceInfo", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class DeviceInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool AccountRememberedField;
        
        private System.Guid DeviceIdField;
        
        private string FriendlyNameField;
        
        private System.DateTime LastActiveDateField;
        
        private string NameField;
        
        private string PlatformField;
        
        private string PushKeyField;
        
        private bool RecievePushField;
        
        private string VersionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccountRemembered {
            get {
                return this.AccountRememberedField;
            }
            set {
                if ((this.AccountRememberedField.Equals(value) != true)) {
                    this.AccountRememberedField = value;
                    this.RaisePropertyChanged("AccountRemembered");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                if ((this.DeviceIdField.Equals(value) != true)) {
                    this.DeviceIdField = value;
                    this.RaisePropertyChanged("DeviceId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FriendlyName {
            get {
                return this.FriendlyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FriendlyNameField, value) != true)) {
                    this.FriendlyNameField = value;
                    this.RaisePropertyChanged("FriendlyName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastActiveDate {
            get {
                return this.LastActiveDateField;
            }
            set {
                if ((this.LastActiveDateField.Equals(value) != true)) {
                    this.LastActiveDateField = value;
                    this.RaisePropertyChanged("LastActiveDate");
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
        public string Platform {
            get {
                return this.PlatformField;
            }
            set {
                if ((object.ReferenceEquals(this.PlatformField, value) != true)) {
                    this.PlatformField = value;
                    this.RaisePropertyChanged("Platform");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionData", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class SessionData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string LoginDataField;
        
        private RepeatsAppService.Models.Data.LoginTypes LoginTypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginData {
            get {
                return this.LoginDataField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginDataField, value) != true)) {
                    this.LoginDataField = value;
                    this.RaisePropertyChanged("LoginData");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.LoginTypes LoginType {
            get {
                return this.LoginTypeField;
            }
            set {
                if ((this.LoginTypeField.Equals(value) != true)) {
                    this.LoginTypeField = value;
                    this.RaisePropertyChanged("LoginType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginTypes", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public enum LoginTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Password = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pin = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TempSession = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoLogin = 3,
        
    }
}
