namespace RepeatsAppService.Models.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientDetails", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class PatientDetails : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid AccountStatusField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Address> AddressListField;
        
        private string CarerAlternativeNumberField;
        
        private System.DateTime DateOfBirthField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.DeviceInfo> DeviceDetailsField;
        
        private bool DossettePatientField;
        
        private string EmailField;
        
        private bool FirstPrescriptionReceivedField;
        
        private string FirstnameField;
        
        private string GenderField;
        
        private bool HasPinField;
        
        private string HomeNumberField;
        
        private int HowDidYouHearAboutUsField;
        
        private bool IsExemptField;
        
        private RepeatsAppService.Models.Data.Marketing MarketingInfoField;
        
        private string MobileNumberField;
        
        private RepeatsAppService.Models.Data.Surgery MySurgeryField;
        
        private string NHSNumberField;
        
        private string NominationStatusField;
        
        private string PasswordField;
        
        private int PatientIdField;
        
        private System.Nullable<int> PatientTypeIdField;
        
        private string PreferredContactTimeField;
        
        private string PreferredContactTypeField;
        
        private System.Nullable<System.DateTime> PrescriptionDueDateField;
        
        private bool ShowReviewPopupField;
        
        private string SurnameField;
        
        private string TitleField;
        
        private string WorkNumberField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountStatus {
            get {
                return this.AccountStatusField;
            }
            set {
                if ((this.AccountStatusField.Equals(value) != true)) {
                    this.AccountStatusField = value;
                    this.RaisePropertyChanged("AccountStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Address> AddressList {
            get {
                return this.AddressListField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressListField, value) != true)) {
                    this.AddressListField = value;
                    this.RaisePropertyChanged("AddressList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarerAlternativeNumber {
            get {
                return this.CarerAlternativeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CarerAlternativeNumberField, value) != true)) {
                    this.CarerAlternativeNumberField = value;
                    this.RaisePropertyChanged("CarerAlternativeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateOfBirth {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.DeviceInfo> DeviceDetails {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DossettePatient {
            get {
                return this.DossettePatientField;
            }
            set {
                if ((this.DossettePatientField.Equals(value) != true)) {
                    this.DossettePatientField = value;
                    this.RaisePropertyChanged("DossettePatient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstPrescriptionReceived {
            get {
                return this.FirstPrescriptionReceivedField;
            }
            set {
                if ((this.FirstPrescriptionReceivedField.Equals(value) != true)) {
                    this.FirstPrescriptionReceivedField = value;
                    this.RaisePropertyChanged("FirstPrescriptionReceived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firstname {
            get {
                return this.FirstnameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstnameField, value) != true)) {
                    this.FirstnameField = value;
                    this.RaisePropertyChanged("Firstname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Gender {
            get {
                return this.GenderField;
            }
            set {
                if ((object.ReferenceEquals(this.GenderField, value) != true)) {
                    this.GenderField = value;
                    this.RaisePropertyChanged("Gender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPin {
            get {
                return this.HasPinField;
            }
            set {
                if ((this.HasPinField.Equals(value) != true)) {
                    this.HasPinField = value;
                    this.RaisePropertyChanged("HasPin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomeNumber {
            get {
                return this.HomeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HomeNumberField, value) != true)) {
                    this.HomeNumberField = value;
                    this.RaisePropertyChanged("HomeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HowDidYouHearAboutUs {
            get {
                return this.HowDidYouHearAboutUsField;
            }
            set {
                if ((this.HowDidYouHearAboutUsField.Equals(value) != true)) {
                    this.HowDidYouHearAboutUsField = value;
                    this.RaisePropertyChanged("HowDidYouHearAboutUs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExempt {
            get {
                return this.IsExemptField;
            }
            set {
                if ((this.IsExemptField.Equals(value) != true)) {
                    this.IsExemptField = value;
                    this.RaisePropertyChanged("IsExempt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.Marketing MarketingInfo {
            get {
                return this.MarketingInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.MarketingInfoField, value) != true)) {
                    this.MarketingInfoField = value;
                    this.RaisePropertyChanged("MarketingInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileNumber {
            get {
                return this.MobileNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileNumberField, value) != true)) {
                    this.MobileNumberField = value;
                    this.RaisePropertyChanged("MobileNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.Surgery MySurgery {
            get {
                return this.MySurgeryField;
            }
            set {
                if ((object.ReferenceEquals(this.MySurgeryField, value) != true)) {
                    this.MySurgeryField = value;
                    this.RaisePropertyChanged("MySurgery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NHSNumber {
            get {
                return this.NHSNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.NHSNumberField, value) != true)) {
                    this.NHSNumberField = value;
                    this.RaisePropertyChanged("NHSNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NominationStatus {
            get {
                return this.NominationStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.NominationStatusField, value) != true)) {
                    this.NominationStatusField = value;
                    this.RaisePropertyChanged("NominationStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PatientTypeId {
            get {
                return this.PatientTypeIdField;
            }
            set {
                if ((this.PatientTypeIdField.Equals(value) != true)) {
                    this.PatientTypeIdField = value;
                    this.RaisePropertyChanged("PatientTypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredContactTime {
            get {
                return this.PreferredContactTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.PreferredContactTimeField, value) != true)) {
                    this.PreferredContactTimeField = value;
                    this.RaisePropertyChanged("PreferredContactTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredContactType {
            get {
                return this.PreferredContactTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PreferredContactTypeField, value) != true)) {
                    this.PreferredContactTypeField = value;
                    this.RaisePropertyChanged("PreferredContactType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowReviewPopup {
            get {
                return this.ShowReviewPopupField;
            }
            set {
                if ((this.ShowReviewPopupField.Equals(value) != true)) {
                    this.ShowReviewPopupField = value;
                    this.RaisePropertyChanged("ShowReviewPopup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Surname {
            get {
                return this.SurnameField;
            }
            set {
                if ((object.ReferenceEquals(this.SurnameField, value) != true)) {
                    this.SurnameField = value;
                    this.RaisePropertyChanged("Surname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkNumber {
            get {
                return this.WorkNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkNumberField, value) != true)) {
                    this.WorkNumberField = value;
                    this.RaisePropertyChanged("WorkNumber");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExemptionType", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class ExemptionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CodeField;
        
        private string DescriptionField;
        
        private int ExemptionIdField;
        
        private bool HasExpiryDateField;
        
        private bool ShowInExemptionListField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeField, value) != true)) {
                    this.CodeField = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExemptionId {
            get {
                return this.ExemptionIdField;
            }
            set {
                if ((this.ExemptionIdField.Equals(value) != true)) {
                    this.ExemptionIdField = value;
                    this.RaisePropertyChanged("ExemptionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasExpiryDate {
            get {
                return this.HasExpiryDateField;
            }
            set {
                if ((this.HasExpiryDateField.Equals(value) != true)) {
                    this.HasExpiryDateField = value;
                    this.RaisePropertyChanged("HasExpiryDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowInExemptionList {
            get {
                return this.ShowInExemptionListField;
            }
            set {
                if ((this.ShowInExemptionListField.Equals(value) != true)) {
                    this.ShowInExemptionListField = value;
                    this.RaisePropertyChanged("ShowInExemptionList");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HrtItem", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class HrtItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime CreationDateField;
        
        private string DescriptionField;
        
        private int HrtItemIdField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HrtItemId {
            get {
                return this.HrtItemIdField;
            }
            set {
                if ((this.HrtItemIdField.Equals(value) != true)) {
                    this.HrtItemIdField = value;
                    this.RaisePropertyChanged("HrtItemId");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Exemption", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Exemption : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ExemptionIdField;
        
        private int ExemptionStatusIdField;
        
        private int ExemptionTypeIdField;
        
        private System.DateTime ExpiryDateField;
        
        private bool IsDeletedField;
        
        private bool IsExpiredField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExemptionId {
            get {
                return this.ExemptionIdField;
            }
            set {
                if ((this.ExemptionIdField.Equals(value) != true)) {
                    this.ExemptionIdField = value;
                    this.RaisePropertyChanged("ExemptionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExemptionStatusId {
            get {
                return this.ExemptionStatusIdField;
            }
            set {
                if ((this.ExemptionStatusIdField.Equals(value) != true)) {
                    this.ExemptionStatusIdField = value;
                    this.RaisePropertyChanged("ExemptionStatusId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExemptionTypeId {
            get {
                return this.ExemptionTypeIdField;
            }
            set {
                if ((this.ExemptionTypeIdField.Equals(value) != true)) {
                    this.ExemptionTypeIdField = value;
                    this.RaisePropertyChanged("ExemptionTypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                if ((this.ExpiryDateField.Equals(value) != true)) {
                    this.ExpiryDateField = value;
                    this.RaisePropertyChanged("ExpiryDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                if ((this.IsDeletedField.Equals(value) != true)) {
                    this.IsDeletedField = value;
                    this.RaisePropertyChanged("IsDeleted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExpired {
            get {
                return this.IsExpiredField;
            }
            set {
                if ((this.IsExpiredField.Equals(value) != true)) {
                    this.IsExpiredField = value;
                    this.RaisePropertyChanged("IsExpired");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Notification", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.SessionData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.LoginTypes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.LoginCredentials))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.DeviceInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.SecurityCredentials))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Alert>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Alert))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.AlertGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.AlertPlatform))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.AlertSeverity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Version>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Version))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HowDidYouHearParent>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.HowDidYouHearParent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.HowDidYouHear))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HowDidYouHear>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ExemptionType>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.ExemptionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HrtItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.HrtItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.PatientDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Address>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Address))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.DeviceInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Marketing))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.DeliveryPreferences))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Surgery))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Exemption>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Exemption))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Notification>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Order>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Order))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.RepeatItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCRequestItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.OTCRequestItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Reminder>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.Reminder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.PatientDeviceLink>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.PatientDeviceLink))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.NewOrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ReminderCycleOption>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.ReminderCycleOption))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.OTCItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Surgery>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.VersionResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.BaseResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.TempSessionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.HowDidYouHearResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.EarlyOrderReasonResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.UserDetailsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.SaltResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.RepeatsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.AddressResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.ExemptionTypesResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.ExemptionsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.NotificationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.PatientDeviceLinkResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.OrdersResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.RequestResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.CardResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.ReminderResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.ReminderCycleResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.PatientReminderCycleResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.OTCResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.HrtResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Results.SurgerysResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.TempSession))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.LoginPin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.LoginPassword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.BusinessLogic.AutoLogin))]
    public class Notification : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string BodyField;
        
        private bool IsSeenField;
        
        private System.Guid NotificationIdField;
        
        private object OriginalNotificationField;
        
        private string PageField;
        
        private System.DateTime SentDateField;
        
        private string TitleField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSeen {
            get {
                return this.IsSeenField;
            }
            set {
                if ((this.IsSeenField.Equals(value) != true)) {
                    this.IsSeenField = value;
                    this.RaisePropertyChanged("IsSeen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NotificationId {
            get {
                return this.NotificationIdField;
            }
            set {
                if ((this.NotificationIdField.Equals(value) != true)) {
                    this.NotificationIdField = value;
                    this.RaisePropertyChanged("NotificationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object OriginalNotification {
            get {
                return this.OriginalNotificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalNotificationField, value) != true)) {
                    this.OriginalNotificationField = value;
                    this.RaisePropertyChanged("OriginalNotification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Page {
            get {
                return this.PageField;
            }
            set {
                if ((object.ReferenceEquals(this.PageField, value) != true)) {
                    this.PageField = value;
                    this.RaisePropertyChanged("Page");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SentDate {
            get {
                return this.SentDateField;
            }
            set {
                if ((this.SentDateField.Equals(value) != true)) {
                    this.SentDateField = value;
                    this.RaisePropertyChanged("SentDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
