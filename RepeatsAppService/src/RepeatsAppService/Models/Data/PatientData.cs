// Data contracts the service names but the repo did not hold, written from their callers in 002 and
// 004 with only the members those use, in the shape of the generated contracts beside them.
namespace RepeatsAppService.Models.Data {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Address : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid AddressIdField;
        
        private string CityField;
        
        private bool IsDefaultField;
        
        private string Line1Field;
        
        private string Line2Field;
        
        private string NameField;
        
        private string PostcodeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AddressId {
            get {
                return this.AddressIdField;
            }
            set {
                if ((this.AddressIdField.Equals(value) != true)) {
                    this.AddressIdField = value;
                    this.RaisePropertyChanged("AddressId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefault {
            get {
                return this.IsDefaultField;
            }
            set {
                if ((this.IsDefaultField.Equals(value) != true)) {
                    this.IsDefaultField = value;
                    this.RaisePropertyChanged("IsDefault");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Line1 {
            get {
                return this.Line1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Line1Field, value) != true)) {
                    this.Line1Field = value;
                    this.RaisePropertyChanged("Line1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Line2 {
            get {
                return this.Line2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Line2Field, value) != true)) {
                    this.Line2Field = value;
                    this.RaisePropertyChanged("Line2");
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
        public string Postcode {
            get {
                return this.PostcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PostcodeField, value) != true)) {
                    this.PostcodeField = value;
                    this.RaisePropertyChanged("Postcode");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Marketing", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Marketing : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RepeatsAppService.Models.Data.DeliveryPreferences DeliveryPreferencesField;
        
        private bool OptInField;
        
        private bool RecieveMailingsField;
        
        private bool RecievePhoneField;
        
        private bool RecievePostField;
        
        private bool RecieveSMSField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.DeliveryPreferences DeliveryPreferences {
            get {
                return this.DeliveryPreferencesField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryPreferencesField, value) != true)) {
                    this.DeliveryPreferencesField = value;
                    this.RaisePropertyChanged("DeliveryPreferences");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OptIn {
            get {
                return this.OptInField;
            }
            set {
                if ((this.OptInField.Equals(value) != true)) {
                    this.OptInField = value;
                    this.RaisePropertyChanged("OptIn");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecieveMailings {
            get {
                return this.RecieveMailingsField;
            }
            set {
                if ((this.RecieveMailingsField.Equals(value) != true)) {
                    this.RecieveMailingsField = value;
                    this.RaisePropertyChanged("RecieveMailings");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecievePhone {
            get {
                return this.RecievePhoneField;
            }
            set {
                if ((this.RecievePhoneField.Equals(value) != true)) {
                    this.RecievePhoneField = value;
                    this.RaisePropertyChanged("RecievePhone");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecievePost {
            get {
                return this.RecievePostField;
            }
            set {
                if ((this.RecievePostField.Equals(value) != true)) {
                    this.RecievePostField = value;
                    this.RaisePropertyChanged("RecievePost");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecieveSMS {
            get {
                return this.RecieveSMSField;
            }
            set {
                if ((this.RecieveSMSField.Equals(value) != true)) {
                    this.RecieveSMSField = value;
                    this.RaisePropertyChanged("RecieveSMS");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DeliveryPreferences", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class DeliveryPreferences : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool LetterBoxConsentField;
        
        private string SafePlaceField;
        
        private System.Nullable<bool> UseSafePlaceField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LetterBoxConsent {
            get {
                return this.LetterBoxConsentField;
            }
            set {
                if ((this.LetterBoxConsentField.Equals(value) != true)) {
                    this.LetterBoxConsentField = value;
                    this.RaisePropertyChanged("LetterBoxConsent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SafePlace {
            get {
                return this.SafePlaceField;
            }
            set {
                if ((object.ReferenceEquals(this.SafePlaceField, value) != true)) {
                    this.SafePlaceField = value;
                    this.RaisePropertyChanged("SafePlace");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UseSafePlace {
            get {
                return this.UseSafePlaceField;
            }
            set {
                if ((this.UseSafePlaceField.Equals(value) != true)) {
                    this.UseSafePlaceField = value;
                    this.RaisePropertyChanged("UseSafePlace");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Surgery", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Surgery : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RepeatsAppService.Models.Data.Address AddressField;
        
        private bool CCGRestrictedField;
        
        private bool EPSAvailableField;
        
        private string EmailField;
        
        private string GPSystemField;
        
        private bool IsEPMSField;
        
        private double LatitudeField;
        
        private double LongitudeField;
        
        private string NameField;
        
        private string PracticeWSField;
        
        private int SurgeryIdField;
        
        private string TelephoneField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.Address Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCGRestricted {
            get {
                return this.CCGRestrictedField;
            }
            set {
                if ((this.CCGRestrictedField.Equals(value) != true)) {
                    this.CCGRestrictedField = value;
                    this.RaisePropertyChanged("CCGRestricted");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EPSAvailable {
            get {
                return this.EPSAvailableField;
            }
            set {
                if ((this.EPSAvailableField.Equals(value) != true)) {
                    this.EPSAvailableField = value;
                    this.RaisePropertyChanged("EPSAvailable");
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GPSystem {
            get {
                return this.GPSystemField;
            }
            set {
                if ((object.ReferenceEquals(this.GPSystemField, value) != true)) {
                    this.GPSystemField = value;
                    this.RaisePropertyChanged("GPSystem");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEPMS {
            get {
                return this.IsEPMSField;
            }
            set {
                if ((this.IsEPMSField.Equals(value) != true)) {
                    this.IsEPMSField = value;
                    this.RaisePropertyChanged("IsEPMS");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                if ((this.LatitudeField.Equals(value) != true)) {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                if ((this.LongitudeField.Equals(value) != true)) {
                    this.LongitudeField = value;
                    this.RaisePropertyChanged("Longitude");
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
        public string PracticeWS {
            get {
                return this.PracticeWSField;
            }
            set {
                if ((object.ReferenceEquals(this.PracticeWSField, value) != true)) {
                    this.PracticeWSField = value;
                    this.RaisePropertyChanged("PracticeWS");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SurgeryId {
            get {
                return this.SurgeryIdField;
            }
            set {
                if ((this.SurgeryIdField.Equals(value) != true)) {
                    this.SurgeryIdField = value;
                    this.RaisePropertyChanged("SurgeryId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Telephone {
            get {
                return this.TelephoneField;
            }
            set {
                if ((object.ReferenceEquals(this.TelephoneField, value) != true)) {
                    this.TelephoneField = value;
                    this.RaisePropertyChanged("Telephone");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientDeviceLink", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class PatientDeviceLink : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid DeviceIdField;
        
        private int PatientIdField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Reminder", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Reminder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime DateField;
        
        private int ReminderIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<int> RepeatItemsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date {
            get {
                return this.DateField;
            }
            set {
                if ((this.DateField.Equals(value) != true)) {
                    this.DateField = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ReminderId {
            get {
                return this.ReminderIdField;
            }
            set {
                if ((this.ReminderIdField.Equals(value) != true)) {
                    this.ReminderIdField = value;
                    this.RaisePropertyChanged("ReminderId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<int> RepeatItems {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReminderCycleOption", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class ReminderCycleOption : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string OptionTextField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OptionText {
            get {
                return this.OptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionTextField, value) != true)) {
                    this.OptionTextField = value;
                    this.RaisePropertyChanged("OptionText");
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
