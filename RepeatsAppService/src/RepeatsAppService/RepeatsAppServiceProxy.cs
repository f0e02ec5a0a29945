#pragma warning disable 1591

namespace RepeatsAppService {
    using System.Runtime.Serialization;
    using System;
    
    
    public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
        
        private partial class RepeatsAppSrvClientChannel : System.ServiceModel.ClientBase<IRepeatsAppSrv>.ChannelBase<IRepeatsAppSrv>, IRepeatsAppSrv {
            /// <summary>
            /// End methods send an empty argument array because these operations have no out or ref
            /// parameters to fill. The name string must be the same one the Begin call used, and
            /// the IAsyncResult must come from that Begin call. A null reply passes through the
            /// cast as null, and a reply of another type throws InvalidCastException.
            /// </summary>
            public RepeatsAppService.Models.Results.BaseResult EndCancelOrder(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("CancelOrder", _args, result)));
            }
            
            /// <summary>
            /// Begin methods return at once. The callback runs when the reply arrives, and
            /// asyncState comes back on the IAsyncResult. Each array slot must match the
            /// operation's parameter position, so the credentials always go in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetCardDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetCardDetails", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.CardResult EndGetCardDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                // CardResult is one of the BaseResult subtypes listed in KnownType, which lets the
                // serializer build it from the reply.
                return ((RepeatsAppService.Models.Results.CardResult)(base.EndInvoke("GetCardDetails", _args, result)));
            }
            
            /// <summary>
            /// The card value travels as a plain string in slot 1. Swapping the indices would send
            /// the credentials where the service expects the card and the card where it expects the
            /// credentials.
            /// </summary>
            public System.IAsyncResult BeginSetDefaultCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = cardDetails;
                return base.BeginInvoke("SetDefaultCard", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndSetDefaultCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("SetDefaultCard", _args, result)));
            }
            
            /// <summary>
            /// AddCard and AddCardSecure below have the same arguments and result type. Only the
            /// operation name string decides which service operation runs.
            /// </summary>
            public System.IAsyncResult BeginAddCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = cardDetails;
                return base.BeginInvoke("AddCard", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndAddCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("AddCard", _args, result)));
            }
            
            /// <summary>
            /// This differs from BeginAddCard only in the name passed to BeginInvoke.
            /// EndAddCardSecure must use this same name.
            /// </summary>
            public System.IAsyncResult BeginAddCardSecure(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = cardDetails;
                return base.BeginInvoke("AddCardSecure", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndAddCardSecure(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("AddCardSecure", _args, result)));
            }
            
            /// <summary>
            /// Same two-slot layout as SetDefaultCard and AddCard: the credentials, then the card
            /// string.
            /// </summary>
            public System.IAsyncResult BeginDeleteCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = cardDetails;
                return base.BeginInvoke("DeleteCard", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndDeleteCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("DeleteCard", _args, result)));
            }
            
            /// <summary>
            /// Only the credentials are sent. The reply is read as a plain BaseResult, so it
            /// carries only Success, Message, MessageCode and Alerts.
            /// </summary>
            public System.IAsyncResult BeginCreateToken(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("CreateToken", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndCreateToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("CreateToken", _args, result)));
            }

            /// <summary>
            /// The int order id is boxed into the object array. The serializer writes it according
            /// to the operation's contract, not the array's object type.
            /// </summary>
            public System.IAsyncResult BeginSplitOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int orderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = orderId;
                return base.BeginInvoke("SplitOrder", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndSplitOrder(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("SplitOrder", _args, result)));
            }
            
            /// <summary>
            /// CreateAccount and RegisterProspectPatient send the same PatientDetails argument
            /// shape. Only the operation name tells them apart on the service side.
            /// </summary>
            public System.IAsyncResult BeginCreateAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = patientDetails;
                return base.BeginInvoke("CreateAccount", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndCreateAccount(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("CreateAccount", _args, result)));
            }
            
            /// <summary>
            /// Same argument layout as BeginCreateAccount, but it goes to a separate operation that
            /// returns a plain BaseResult.
            /// </summary>
            public System.IAsyncResult BeginRegisterProspectPatient(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = patientDetails;
                return base.BeginInvoke("RegisterProspectPatient", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndRegisterProspectPatient(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("RegisterProspectPatient", _args, result)));
            }

            /// <summary>
            /// The returned IAsyncResult must be passed unchanged to EndGetReminders to get the
            /// ReminderResult.
            /// </summary>
            public System.IAsyncResult BeginGetReminders(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetReminders", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.ReminderResult EndGetReminders(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.ReminderResult)(base.EndInvoke("GetReminders", _args, result)));
            }
            
            /// <summary>
            /// One operation covers both adding and editing. The Reminder object in slot 1 carries
            /// the details the service uses.
            /// </summary>
            public System.IAsyncResult BeginAddEditReminder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Reminder reminderDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = reminderDetails;
                return base.BeginInvoke("AddEditReminder", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndAddEditReminder(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("AddEditReminder", _args, result)));
            }
            
            /// <summary>
            /// Reminders are removed by an int id, unlike repeat items, which DeleteRepeatItem
            /// removes by Guid.
            /// </summary>
            public System.IAsyncResult BeginDeleteReminder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int reminderId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = reminderId;
                return base.BeginInvoke("DeleteReminder", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndDeleteReminder(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("DeleteReminder", _args, result)));
            }

            /// <summary>
            /// Reads the cycle options. A chosen ReminderCycleOption is what
            /// BeginUpdatePatientReminderCycle sends back.
            /// </summary>
            public System.IAsyncResult BeginGetReminderCycleOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetReminderCycleOptions", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.ReminderCycleResults EndGetReminderCycleOptions(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.ReminderCycleResults)(base.EndInvoke("GetReminderCycleOptions", _args, result)));
            }

            /// <summary>
            /// Sends one ReminderCycleOption object in slot 1. GetPatientReminderCycle reads the
            /// patient's cycle back as a PatientReminderCycleResult.
            /// </summary>
            public System.IAsyncResult BeginUpdatePatientReminderCycle(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.ReminderCycleOption cycle, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = cycle;
                return base.BeginInvoke("UpdatePatientReminderCycle", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndUpdatePatientReminderCycle(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdatePatientReminderCycle", _args, result)));
            }

            /// <summary>
            /// Only the credentials are needed. The cycle is looked up for the session they
            /// identify.
            /// </summary>
            public System.IAsyncResult BeginGetPatientReminderCycle(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetPatientReminderCycle", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.PatientReminderCycleResult EndGetPatientReminderCycle(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.PatientReminderCycleResult)(base.EndInvoke("GetPatientReminderCycle", _args, result)));
            }

            /// <summary>
            /// The only call here with three arguments. The bool in slot 2 tells the service how to
            /// read searchText, and both are boxed into the object array.
            /// </summary>
            public System.IAsyncResult BeginLookupMedication(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string searchText, bool isBarcode, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = sessionDetails;
                _args[1] = searchText;
                _args[2] = isBarcode;
                return base.BeginInvoke("LookupMedication", _args, callback, asyncState);
            }
            
            /// <summary>
            /// LookupMedication and GetRepeatsList both come back as RepeatsResult, so the same
            /// handling code can consume either reply.
            /// </summary>
            public RepeatsAppService.Models.Results.RepeatsResult EndLookupMedication(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.RepeatsResult)(base.EndInvoke("LookupMedication", _args, result)));
            }
            
            /// <summary>
            /// Sends only the credentials and reads the list through EndGetRepeatsList.
            /// </summary>
            public System.IAsyncResult BeginGetRepeatsList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetRepeatsList", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.RepeatsResult EndGetRepeatsList(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.RepeatsResult)(base.EndInvoke("GetRepeatsList", _args, result)));
            }
            
            /// <summary>
            /// The reply type is OTCResult, another KnownType of BaseResult.
            /// </summary>
            public System.IAsyncResult BeginGetOTCList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetOTCList", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.OTCResult EndGetOTCList(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.OTCResult)(base.EndInvoke("GetOTCList", _args, result)));
            }
            
            /// <summary>
            /// The whole RepeatItem object goes in slot 1. The reply is only a status BaseResult,
            /// not the stored item.
            /// </summary>
            public System.IAsyncResult BeginAddRepeatItem(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.RepeatItem repeatItem, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = repeatItem;
                return base.BeginInvoke("AddRepeatItem", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndAddRepeatItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("AddRepeatItem", _args, result)));
            }
            
            /// <summary>
            /// Repeat items are identified by a Guid here, so the value boxed in slot 1 is a
            /// System.Guid, not an int.
            /// </summary>
            public System.IAsyncResult BeginDeleteRepeatItem(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid repeatItemId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = repeatItemId;
                return base.BeginInvoke("DeleteRepeatItem", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndDeleteRepeatItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("DeleteRepeatItem", _args, result)));
            }
            
            /// <summary>
            /// Reads the list through EndGetHrtItems as an HrtResult.
            /// </summary>
            public System.IAsyncResult BeginGetHrtItems(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sessionDetails;
                return base.BeginInvoke("GetHrtItems", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.HrtResult EndGetHrtItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.HrtResult)(base.EndInvoke("GetHrtItems", _args, result)));
            }
            
            /// <summary>
            /// The postcode string is sent as given. Matches come back through EndLookupSurgery as
            /// a SurgerysResult.
            /// </summary>
            public System.IAsyncResult BeginLookupSurgery(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = postcode;
                return base.BeginInvoke("LookupSurgery", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.SurgerysResult EndLookupSurgery(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.SurgerysResult)(base.EndInvoke("LookupSurgery", _args, result)));
            }
            
            /// <summary>
            /// Takes the int surgery id, the same kind of value a LookupSurgery result would
            /// supply.
            /// </summary>
            public System.IAsyncResult BeginChangeSurgery(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int surgeryId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sessionDetails;
                _args[1] = surgeryId;
                return base.BeginInvoke("ChangeSurgery", _args, callback, asyncState);
            }
            
            public RepeatsAppService.Models.Results.BaseResult EndChangeSurgery(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("ChangeSurgery", _args, result)));
            }
            
            /// <summary>
            /// Ping and SessionData are the only Begin methods here that take no
            /// SecurityCredentials. Ping sends an empty argument array.
            /// </summary>
            public System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                return base.BeginInvoke("Ping", _args, callback, asyncState);
            }
            
            public System.DateTime EndPing(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The reply is unboxed to the DateTime value type. A null reply therefore throws
                // NullReferenceException instead of returning null.
                return ((System.DateTime)(base.EndInvoke("Ping", _args, result)));
            }
            
            /// <summary>
            /// Sends one SessionData object named placeholder. The matching End returns nothing.
            /// </summary>
            public System.IAsyncResult BeginSessionData(RepeatsAppService.Models.Data.SessionData placeholder, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = placeholder;
                return base.BeginInvoke("SessionData", _args, callback, asyncState);
            }
            
            /// <summary>
            /// Even with no return value, EndInvoke must still be called to finish the call and to
            /// rethrow any fault or communication error raised during it.
            /// </summary>
            public void EndSessionData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SessionData", _args, result);
            }
        }
    }
}

namespace RepeatsAppService.Models.Results {
    
    
    // Every service reply shares this base contract: a success flag, a message with a numeric
    // code, and a collection of alerts. Each KnownType entry names a subtype the
    // DataContractSerializer may meet where BaseResult is declared. A subtype left off this list
    // could not be read from a reply typed as BaseResult.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TempSessionResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HowDidYouHearResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EarlyOrderReasonResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserDetailsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SaltResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddressResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExemptionTypesResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExemptionsResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotificationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PatientDeviceLinkResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdersResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RequestResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CardResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReminderResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReminderCycleResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PatientReminderCycleResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OTCResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HrtResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SurgerysResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VersionResults))]
    public partial class BaseResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        // Backing fields are what the serializer fills through the DataMember properties. Their
        // setters raise PropertyChanged, so a bound UI updates when a reply is applied.
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Alert> AlertsField;
        
        private string MessageField;
        
        private int MessageCodeField;
        
        private bool SuccessField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.Alert> Alerts {
            get {
                return this.AlertsField;
            }
            set {
                // The collection is compared by reference. Assigning the same instance again
                // raises nothing, while assigning a new collection with equal items still raises
                // Alerts. Adding to or removing from the existing collection bypasses this setter
                // and is reported only by the collection's own CollectionChanged event.
                if ((this.AlertsField != value)) {
                    this.AlertsField = value;
                    this.RaisePropertyChanged("Alerts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                // Strings are compared by reference, so assigning an equal string held in a
                // different instance still raises Message. Setting null when the field is already
                // null raises nothing.
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MessageCode {
            get {
                return this.MessageCodeField;
            }
            set {
                // Value types are compared with Equals. Setting MessageCode from 0 to 0 raises
                // nothing, and setting it from 0 to 5 raises one MessageCode notification.
                if ((this.MessageCodeField.Equals(value) != true)) {
                    this.MessageCodeField = value;
                    this.RaisePropertyChanged("MessageCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                // Same rule for the bool: only a real change from false to true, or the reverse,
                // raises Success.
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
        
        // Setters in BaseResult and in every derived result raise this single event, passing the
        // property name as a string.
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first. A subscriber removed between the null check
            // and the call therefore cannot cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TempSessionResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public partial class TempSessionResult : RepeatsAppService.Models.Results.BaseResult {
        
        /// <summary>
        /// Holds the SecurityCredentials returned by the service. These are the same type every
        /// other operation sends in its first argument slot.
        /// </summary>
        private RepeatsAppService.Models.Data.SecurityCredentials SecurityDetailsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RepeatsAppService.Models.Data.SecurityCredentials SecurityDetails {
            get {
                return this.SecurityDetailsField;
            }
            set {
                if ((this.SecurityDetailsField != value)) {
                    this.SecurityDetailsField = value;
                    this.RaisePropertyChanged("SecurityDetails");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HowDidYouHearResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public partial class HowDidYouHearResult : RepeatsAppService.Models.Results.BaseResult {
        
        /// <summary>
        /// Holds a collection of HowDidYouHearParent items. Like the other collection fields, it
        /// raises a change only when a different instance is assigned.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HowDidYouHearParent> HowDidYouHearOptionsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HowDidYouHearParent> HowDidYouHearOptions {
            get {
                return this.HowDidYouHearOptionsField;
            }
            set {
                if ((this.HowDidYouHearOptionsField != value)) {
                    this.HowDidYouHearOptionsField = value;
                    this.RaisePropertyChanged("HowDidYouHearOptions");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EarlyOrderReasonResult", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Results")]
    public partial class EarlyOrderReasonResult : RepeatsAppService.Models.Results.BaseResult {
        /// <summary>
        /// The reasons arrive as plain strings rather than objects. A null field means the reply
        /// carried no list.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> EarlyOrderReasonsField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> EarlyOrderReasons {
            get {
                return this.EarlyOrderReasonsField;
            }
            set {
                if ((this.EarlyOrderReasonsField != value)) {
                    this.EarlyOrderReasonsField = value;
                    this.RaisePropertyChanged("EarlyOrderReasons");
                }
            }
        }
    }
}

namespace RepeatsAppService
{
    /// <summary>
    /// A process-wide holder for the service clients. Callers reach both clients through Instance
    /// instead of building their own bindings.
    /// </summary>
    public class RepeatService
    {
        /// <summary>
        /// Stays null until Instance is first read. After that it keeps the one RepeatService for
        /// the rest of the process.
        /// </summary>
        private static RepeatService serviceInstance;

        /// <summary>
        /// Private, so the only way to create an instance is through Instance. Each client gets its
        /// own binding from GetSecurityBinding but the same endpoint address.
        /// </summary>
        private RepeatService()
        {
            // General client: GetSecurityBinding with the default argument gives it two-minute
            // timeouts.
            ServiceClient = new RepeatsAppSrvClient(GetSecurityBinding(), new System.ServiceModel.EndpointAddress(EndpointURL));
            // Ping client: passing true gives it 30-second timeouts, so a reachability check fails
            // sooner than a normal call would.
            PingClient = new RepeatsAppSrvClient(GetSecurityBinding(true), new System.ServiceModel.EndpointAddress(EndpointURL));
        }

        /// <summary>
        /// Builds the instance on first access with the null-coalescing assignment, then returns
        /// the stored one on every later read.
        /// </summary>
        public static RepeatService Instance => serviceInstance ?? (serviceInstance = new RepeatService());

        /// <summary>
        /// Get-only properties, set once in the constructor, so each client instance lives as long
        /// as the singleton.
        /// </summary>
        public RepeatsAppSrvClient ServiceClient { get; }

        public RepeatsAppSrvClient PingClient { get; }

        /// <summary>
        /// Read again on every access. The REPEATS_SERVICE_URL environment variable wins when it is
        /// set, and the built-in address is used only when the variable is missing.
        /// </summary>
        private static string EndpointURL
        {
            get { return System.Environment.GetEnvironmentVariable("REPEATS_SERVICE_URL") ?? "https://repeats-api.example/RepeatsAppSrv.svc"; }
        }

        /// <summary>
        /// Builds a new BasicHttpBinding on every call. The isPing flag changes only the timeout,
        /// and all other settings are identical for both clients.
        /// </summary>
        private static System.ServiceModel.BasicHttpBinding GetSecurityBinding(bool isPing = false)
        {
            // The same span goes into all four timeouts below: 30 seconds for ping, or 2 minutes,
            // which is 120 seconds, otherwise.
            var timeout = isPing ? System.TimeSpan.FromSeconds(30) : System.TimeSpan.FromMinutes(2);
            var basicHttp = new System.ServiceModel.BasicHttpBinding
            {
                Name = "SecurityBypass",
                CloseTimeout = timeout,
                OpenTimeout = timeout,
                ReceiveTimeout = timeout,
                SendTimeout = timeout,
                AllowCookies = false,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                TextEncoding = System.Text.Encoding.UTF8,
                TransferMode = System.ServiceModel.TransferMode.Buffered,
                ReaderQuotas =
                {MaxDepth = int.MaxValue, MaxStringContentLength = int.MaxValue, MaxArrayLength = int.MaxValue, MaxBytesPerRead = int.MaxValue, MaxNameTableCharCount = int.MaxValue},
                //If http then turn off security. https leave as default
                Security =
                {
                    Mode = EndpointURL.ToLower().Contains("https://") ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None,
                    Transport = {ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None}
                }
            };

            // The caller owns the returned binding. Because each client gets its own instance,
            // changing one binding later does not affect the other client.
            return basicHttp;
        }
    }
}

namespace RepeatsAppService.BusinessLogic
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TempSession", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.BusinessLogic")]
    public partial class TempSession : RepeatsAppService.Models.Data.LoginCredentials {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginPin", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.BusinessLogic")]
    public partial class LoginPin : RepeatsAppService.Models.Data.LoginCredentials {
        
        /// <summary>
        /// Extends LoginCredentials with a PIN string. The setter calls the RaisePropertyChanged
        /// method inherited from LoginCredentials.
        /// </summary>
        private string PinDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PinData {
            get {
                return this.PinDataField;
            }
            set {
                // Reference comparison as in BaseResult: a different string instance with the same
                // text still raises PinData.
                if ((object.ReferenceEquals(this.PinDataField, value) != true)) {
                    this.PinDataField = value;
                    this.RaisePropertyChanged("PinData");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginPassword", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.BusinessLogic")]
    public partial class LoginPassword : RepeatsAppService.Models.Data.LoginCredentials {
        
        /// <summary>
        /// LoginPassword carries its secret in PasswordData under the LoginPassword contract name.
        /// The serializer tells it apart from AutoLogin by that contract name, not by the member.
        /// </summary>
        private string PasswordDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordData {
            get {
                return this.PasswordDataField;
            }
            set {
                // Raises PasswordData only when a different string reference is assigned.
                if ((object.ReferenceEquals(this.PasswordDataField, value) != true)) {
                    this.PasswordDataField = value;
                    this.RaisePropertyChanged("PasswordData");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AutoLogin", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.BusinessLogic")]
    public partial class AutoLogin : RepeatsAppService.Models.Data.LoginCredentials {
        
        /// <summary>
        /// AutoLogin has the same PasswordData member as LoginPassword but is a separate contract
        /// type. It cannot stand in where a LoginPassword is declared, because neither type derives
        /// from the other.
        /// </summary>
        private string PasswordDataField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordData {
            get {
                return this.PasswordDataField;
            }
            set {
                // Same reference-based change check as in LoginPassword. Assigning the identical
                // string instance raises nothing.
                if ((object.ReferenceEquals(this.PasswordDataField, value) != true)) {
                    this.PasswordDataField = value;
                    this.RaisePropertyChanged("PasswordData");
                }
            }
        }
    }
}
#pragma warning restore 1591
