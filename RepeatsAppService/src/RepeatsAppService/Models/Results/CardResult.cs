using System;
using RepeatsAppService.Models.Data;

namespace RepeatsAppService.Models.Results
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserDetailsResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class UserDetailsResult : BaseResult {
        
        private bool CrossSellEnabledField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ExemptionType> ExemptionTypesField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HrtItem> HrtItemsField;
        
        private System.DateTime LastUpdatedField;
        
        private string MyCardsField;
        
        private RepeatsAppService.Models.Data.PatientDetails MyDetailsField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Exemption> MyExemptionsField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Notification> MyNotificationsField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Order> MyOrdersField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Reminder> MyRemindersField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> MyRepeatItemsField;
        
        private RepeatsAppService.Models.Data.SecurityCredentials SecurityDetailsField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> XSellCarouselsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrossSellEnabled {
            get {
                return this.CrossSellEnabledField;
            }
            set {
                if ((this.CrossSellEnabledField.Equals(value) != true)) {
                    this.CrossSellEnabledField = value;
                    this.RaisePropertyChanged("CrossSellEnabled");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ExemptionType> ExemptionTypes {
            get {
                return this.ExemptionTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExemptionTypesField, value) != true)) {
                    this.ExemptionTypesField = value;
                    this.RaisePropertyChanged("ExemptionTypes");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HrtItem> HrtItems {
            get {
                return this.HrtItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.HrtItemsField, value) != true)) {
                    this.HrtItemsField = value;
                    this.RaisePropertyChanged("HrtItems");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdated {
            get {
                return this.LastUpdatedField;
            }
            set {
                if ((this.LastUpdatedField.Equals(value) != true)) {
                    this.LastUpdatedField = value;
                    this.RaisePropertyChanged("LastUpdated");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MyCards {
            get {
                return this.MyCardsField;
            }
            set {
                if ((object.ReferenceEquals(this.MyCardsField, value) != true)) {
                    this.MyCardsField = value;
                    this.RaisePropertyChanged("MyCards");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.PatientDetails MyDetails {
            get {
                return this.MyDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.MyDetailsField, value) != true)) {
                    this.MyDetailsField = value;
                    this.RaisePropertyChanged("MyDetails");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Exemption> MyExemptions {
            get {
                return this.MyExemptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MyExemptionsField, value) != true)) {
                    this.MyExemptionsField = value;
                    this.RaisePropertyChanged("MyExemptions");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Notification> MyNotifications {
            get {
                return this.MyNotificationsField;
            }
            set {
                if ((object.ReferenceEquals(this.MyNotificationsField, value) != true)) {
                    this.MyNotificationsField = value;
                    this.RaisePropertyChanged("MyNotifications");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Order> MyOrders {
            get {
                return this.MyOrdersField;
            }
            set {
                if ((object.ReferenceEquals(this.MyOrdersField, value) != true)) {
                    this.MyOrdersField = value;
                    this.RaisePropertyChanged("MyOrders");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Reminder> MyReminders {
            get {
                return this.MyRemindersField;
            }
            set {
                if ((object.ReferenceEquals(this.MyRemindersField, value) != true)) {
                    this.MyRemindersField = value;
                    this.RaisePropertyChanged("MyReminders");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> MyRepeatItems {
            get {
                return this.MyRepeatItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.MyRepeatItemsField, value) != true)) {
                    this.MyRepeatItemsField = value;
                    this.RaisePropertyChanged("MyRepeatItems");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.SecurityCredentials SecurityDetails {
            get {
                return this.SecurityDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityDetailsField, value) != true)) {
                    this.SecurityDetailsField = value;
                    this.RaisePropertyChanged("SecurityDetails");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> XSellCarousels {
            get {
                return this.XSellCarouselsField;
            }
            set {
                if ((object.ReferenceEquals(this.XSellCarouselsField, value) != true)) {
                    this.XSellCarouselsField = value;
                    this.RaisePropertyChanged("XSellCarousels");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaltResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class SaltResult : BaseResult {
        
        private bool FoundAccountField;
        
        private bool HasMultipleAccountsField;
        
        private byte[] SaltValueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool FoundAccount {
            get {
                return this.FoundAccountField;
            }
            set {
                if ((this.FoundAccountField.Equals(value) != true)) {
                    this.FoundAccountField = value;
                    this.RaisePropertyChanged("FoundAccount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasMultipleAccounts {
            get {
                return this.HasMultipleAccountsField;
            }
            set {
                if ((this.HasMultipleAccountsField.Equals(value) != true)) {
                    this.HasMultipleAccountsField = value;
                    this.RaisePropertyChanged("HasMultipleAccounts");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] SaltValue {
            get {
                return this.SaltValueField;
            }
            set {
                if ((object.ReferenceEquals(this.SaltValueField, value) != true)) {
                    this.SaltValueField = value;
                    this.RaisePropertyChanged("SaltValue");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RepeatsResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class RepeatsResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.RepeatItem> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class AddressResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Address> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Address> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExemptionTypesResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class ExemptionTypesResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ExemptionType> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ExemptionType> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExemptionsResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class ExemptionsResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Exemption> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Exemption> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class NotificationResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Notification> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Notification> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientDeviceLinkResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class PatientDeviceLinkResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.PatientDeviceLink> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.PatientDeviceLink> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrdersResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class OrdersResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Order> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Order> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class RequestResult : BaseResult {
        
        private System.Nullable<int> ExistingRequestOrderIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class CardResult : BaseResult {
        
        private string CardDetailsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CardDetails {
            get {
                return this.CardDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.CardDetailsField, value) != true)) {
                    this.CardDetailsField = value;
                    this.RaisePropertyChanged("CardDetails");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReminderResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class ReminderResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Reminder> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Reminder> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReminderCycleResults", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class ReminderCycleResults : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ReminderCycleOption> ReminderCycleOptionsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.ReminderCycleOption> ReminderCycleOptions {
            get {
                return this.ReminderCycleOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.ReminderCycleOptionsField, value) != true)) {
                    this.ReminderCycleOptionsField = value;
                    this.RaisePropertyChanged("ReminderCycleOptions");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientReminderCycleResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class PatientReminderCycleResult : BaseResult {
        
        private RepeatsAppService.Models.Data.ReminderCycleOption ReminderCycleField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.ReminderCycleOption ReminderCycle {
            get {
                return this.ReminderCycleField;
            }
            set {
                if ((object.ReferenceEquals(this.ReminderCycleField, value) != true)) {
                    this.ReminderCycleField = value;
                    this.RaisePropertyChanged("ReminderCycle");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OTCResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class OTCResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCItem> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.OTCItem> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HrtResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class HrtResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HrtItem> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HrtItem> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SurgerysResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class SurgerysResult : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Surgery> ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Surgery> Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VersionResults", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public class VersionResults : BaseResult {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Version> LatestVersionField;
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Version> MinVersionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Version> LatestVersion {
            get {
                return this.LatestVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.LatestVersionField, value) != true)) {
                    this.LatestVersionField = value;
                    this.RaisePropertyChanged("LatestVersion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Version> MinVersion {
            get {
                return this.MinVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.MinVersionField, value) != true)) {
                    this.MinVersionField = value;
                    this.RaisePropertyChanged("MinVersion");
                }
            }
        }
    }
}
