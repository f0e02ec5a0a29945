/*
 * Calls each repeats, medication, surgery and ping operation of the remote service asynchronously
 * and raises a per-operation completed event. For each operation, a public XxxAsync method packs
 * its arguments into an object array and hands three cached delegates to ClientBase.InvokeAsync.
 * InvokeAsync then calls OnBeginXxx, which unpacks the array by position and goes through the
 * explicit Begin method to base.Channel. When the reply arrives, OnEndXxx wraps the typed result
 * in a one-element array, and OnXxxCompleted rebuilds typed event args from it on the captured
 * synchronization context. The argument order set in XxxAsync must match the indexes read in
 * OnBeginXxx.
 */
namespace RepeatsAppService {
    using System.ServiceModel;
    
    
    public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
        /// <summary>
        /// Starts the reminder-cycle call using the same three-delegate pattern as the operations
        /// below, with sessionDetails as the only packed argument. userState is returned untouched
        /// in the completed event args, so a caller can match overlapping calls to their results.
        /// </summary>
        public void GetPatientReminderCycleAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            // Each of the three delegates is built on the first call and stored in a field, so
            // later calls on this client reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetPatientReminderCycleDelegate == null)) {
                this.onBeginGetPatientReminderCycleDelegate = new BeginOperationDelegate(this.OnBeginGetPatientReminderCycle);
            }
            if ((this.onEndGetPatientReminderCycleDelegate == null)) {
                this.onEndGetPatientReminderCycleDelegate = new EndOperationDelegate(this.OnEndGetPatientReminderCycle);
            }
            // The SendOrPostCallback is what InvokeAsync posts back through the
            // SynchronizationContext captured at call time. In a UI app, the completed handler
            // therefore runs on the thread that started the call.
            if ((this.onGetPatientReminderCycleCompletedDelegate == null)) {
                this.onGetPatientReminderCycleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPatientReminderCycleCompleted);
            }
            // InvokeAsync owns the sequence: it runs the begin delegate with this array, runs the
            // end delegate when the channel completes, then posts the completed callback with the
            // end delegate's array as Results, or with the exception as Error.
            base.InvokeAsync(this.onBeginGetPatientReminderCycleDelegate, new object[] {
                        sessionDetails}, this.onEndGetPatientReminderCycleDelegate, this.onGetPatientReminderCycleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hidden from normal IntelliSense listings because callers are expected to use
        /// LookupMedicationAsync and the completed event instead of the raw Begin/End pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginLookupMedication(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string searchText, bool isBarcode, System.AsyncCallback callback, object asyncState) {
            // Forwards to the proxy channel unchanged. Opening the channel and sending the request
            // happen inside base.Channel, not here.
            return base.Channel.BeginLookupMedication(sessionDetails, searchText, isBarcode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.RepeatsResult RepeatsAppService.IRepeatsAppSrv.EndLookupMedication(System.IAsyncResult result) {
            return base.Channel.EndLookupMedication(result);
        }
        
        /// <summary>
        /// Receives the array built in LookupMedicationAsync. Index 0 is the credentials, 1 the
        /// search text, and 2 the barcode flag, so reordering either side breaks the call.
        /// </summary>
        private System.IAsyncResult OnBeginLookupMedication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The casts fail with an exception if the element types do not match. Unboxing a null
            // element into the bool at index 2 throws rather than yielding false.
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string searchText = ((string)(inValues[1]));
            bool isBarcode = ((bool)(inValues[2]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginLookupMedication(sessionDetails, searchText, isBarcode, callback, asyncState);
        }
        
        /// <summary>
        /// Calls the explicit End through the interface cast so that the channel's reply, or its
        /// fault, surfaces here. A thrown exception is captured by InvokeAsync and reported as the
        /// event's Error instead of escaping.
        /// </summary>
        private object[] OnEndLookupMedication(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.RepeatsResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndLookupMedication(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Its Results is the
        /// one-element array from OnEndLookupMedication, so Results[0] holds the RepeatsResult.
        /// </summary>
        private void OnLookupMedicationCompleted(object state) {
            // With no subscriber the outcome, including any error, is simply dropped. The call
            // still runs to completion on the wire.
            if ((this.LookupMedicationCompleted != null)) {
                // The cast is exact because InvokeAsync always posts this type to the completed
                // callback it was given.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied across unchanged, so a handler should
                // check Error before reading the result.
                this.LookupMedicationCompleted(this, new LookupMedicationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload. A null userState means the completed event cannot tell this call
        /// apart from another lookup started on the same client.
        /// </summary>
        public void LookupMedicationAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string searchText, bool isBarcode) {
            this.LookupMedicationAsync(sessionDetails, searchText, isBarcode, null);
        }
        
        /// <summary>
        /// For example, a barcode scan passes searchText set to the scanned code and isBarcode
        /// true. Both travel in the array below as elements 1 and 2.
        /// </summary>
        public void LookupMedicationAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string searchText, bool isBarcode, object userState) {
            if ((this.onBeginLookupMedicationDelegate == null)) {
                this.onBeginLookupMedicationDelegate = new BeginOperationDelegate(this.OnBeginLookupMedication);
            }
            if ((this.onEndLookupMedicationDelegate == null)) {
                this.onEndLookupMedicationDelegate = new EndOperationDelegate(this.OnEndLookupMedication);
            }
            if ((this.onLookupMedicationCompletedDelegate == null)) {
                this.onLookupMedicationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupMedicationCompleted);
            }
            // The array literal fixes the positional contract read back in
            // OnBeginLookupMedication: credentials, text, flag.
            base.InvokeAsync(this.onBeginLookupMedicationDelegate, new object[] {
                        sessionDetails,
                        searchText,
                        isBarcode}, this.onEndLookupMedicationDelegate, this.onLookupMedicationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IRepeatsAppSrv
        /// reference, as OnBeginGetRepeatsList does with its cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginGetRepeatsList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRepeatsList(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.RepeatsResult RepeatsAppService.IRepeatsAppSrv.EndGetRepeatsList(System.IAsyncResult result) {
            return base.Channel.EndGetRepeatsList(result);
        }
        
        /// <summary>
        /// Only index 0 is read, because GetRepeatsListAsync packs the credentials alone.
        /// </summary>
        private System.IAsyncResult OnBeginGetRepeatsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginGetRepeatsList(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a new array on each completion. Results[0] is the RepeatsResult, or the array is
        /// never produced if End throws.
        /// </summary>
        private object[] OnEndGetRepeatsList(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.RepeatsResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndGetRepeatsList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the posted context. The event args carry the same RepeatsResult type as the
        /// medication lookup but belong to a separate event, so handlers of one are not fired by
        /// the other.
        /// </summary>
        private void OnGetRepeatsListCompleted(object state) {
            if ((this.GetRepeatsListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRepeatsListCompleted(this, new GetRepeatsListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the full overload with a null userState.
        /// </summary>
        public void GetRepeatsListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetRepeatsListAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Shares no delegate fields with other operations. Each operation has its own three cached
        /// fields, so starting a repeats list call does not disturb a pending OTC call.
        /// </summary>
        public void GetRepeatsListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetRepeatsListDelegate == null)) {
                this.onBeginGetRepeatsListDelegate = new BeginOperationDelegate(this.OnBeginGetRepeatsList);
            }
            if ((this.onEndGetRepeatsListDelegate == null)) {
                this.onEndGetRepeatsListDelegate = new EndOperationDelegate(this.OnEndGetRepeatsList);
            }
            if ((this.onGetRepeatsListCompletedDelegate == null)) {
                this.onGetRepeatsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRepeatsListCompleted);
            }
            // A one-element array: OnBeginGetRepeatsList expects the credentials at index 0 and
            // nothing else.
            base.InvokeAsync(this.onBeginGetRepeatsListDelegate, new object[] {
                        sessionDetails}, this.onEndGetRepeatsListDelegate, this.onGetRepeatsListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the IAsyncResult that InvokeAsync later passes to OnEndGetOTCList. The two must
        /// belong to the same channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginGetOTCList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOTCList(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.OTCResult RepeatsAppService.IRepeatsAppSrv.EndGetOTCList(System.IAsyncResult result) {
            return base.Channel.EndGetOTCList(result);
        }
        
        /// <summary>
        /// Unpacks the single credentials element and routes through the interface cast so that the
        /// explicit Begin implementation above is the one invoked.
        /// </summary>
        private System.IAsyncResult OnBeginGetOTCList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginGetOTCList(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// The OTC reply type differs from the repeats reply, so the result is OTCResult here, and
        /// the event args below must agree with it when reading Results[0].
        /// </summary>
        private object[] OnEndGetOTCList(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.OTCResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndGetOTCList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Fires GetOTCListCompleted only if a handler is attached at the moment the posted
        /// callback runs, not at the moment the call was started.
        /// </summary>
        private void OnGetOTCListCompleted(object state) {
            if ((this.GetOTCListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOTCListCompleted(this, new GetOTCListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the next overload with no user state.
        /// </summary>
        public void GetOTCListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetOTCListAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Repeated calls before completion each start their own channel request. The cached
        /// delegates are stateless, so they can be shared across overlapping calls.
        /// </summary>
        public void GetOTCListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetOTCListDelegate == null)) {
                this.onBeginGetOTCListDelegate = new BeginOperationDelegate(this.OnBeginGetOTCList);
            }
            if ((this.onEndGetOTCListDelegate == null)) {
                this.onEndGetOTCListDelegate = new EndOperationDelegate(this.OnEndGetOTCList);
            }
            if ((this.onGetOTCListCompletedDelegate == null)) {
                this.onGetOTCListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOTCListCompleted);
            }
            base.InvokeAsync(this.onBeginGetOTCListDelegate, new object[] {
                        sessionDetails}, this.onEndGetOTCListDelegate, this.onGetOTCListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a whole RepeatItem together with the session credentials. What the server does
        /// with it is decided remotely.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginAddRepeatItem(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.RepeatItem repeatItem, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddRepeatItem(sessionDetails, repeatItem, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndAddRepeatItem(System.IAsyncResult result) {
            return base.Channel.EndAddRepeatItem(result);
        }
        
        /// <summary>
        /// Index 0 is the credentials and index 1 the item, matching the array built in
        /// AddRepeatItemAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddRepeatItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            // A null repeatItem in the array passes this reference cast and is forwarded as null.
            RepeatsAppService.Models.Data.RepeatItem repeatItem = ((RepeatsAppService.Models.Data.RepeatItem)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginAddRepeatItem(sessionDetails, repeatItem, callback, asyncState);
        }
        
        /// <summary>
        /// The BaseResult carries no list data, so the completed handler learns only the outcome of
        /// the add.
        /// </summary>
        private object[] OnEndAddRepeatItem(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndAddRepeatItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion into AddRepeatItemCompletedEventArgs so handlers can
        /// read the BaseResult without indexing Results themselves.
        /// </summary>
        private void OnAddRepeatItemCompleted(object state) {
            if ((this.AddRepeatItemCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddRepeatItemCompleted(this, new AddRepeatItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Omitting userState leaves e.UserState null in the completed event.
        /// </summary>
        public void AddRepeatItemAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.RepeatItem repeatItem) {
            this.AddRepeatItemAsync(sessionDetails, repeatItem, null);
        }
        
        /// <summary>
        /// The item object is placed in the array by reference and is sent only when InvokeAsync
        /// runs the begin delegate. Changing the item afterward can therefore affect what is sent
        /// if the begin step has not run yet.
        /// </summary>
        public void AddRepeatItemAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.RepeatItem repeatItem, object userState) {
            if ((this.onBeginAddRepeatItemDelegate == null)) {
                this.onBeginAddRepeatItemDelegate = new BeginOperationDelegate(this.OnBeginAddRepeatItem);
            }
            if ((this.onEndAddRepeatItemDelegate == null)) {
                this.onEndAddRepeatItemDelegate = new EndOperationDelegate(this.OnEndAddRepeatItem);
            }
            if ((this.onAddRepeatItemCompletedDelegate == null)) {
                this.onAddRepeatItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddRepeatItemCompleted);
            }
            // Two elements, in the order credentials then item, read back at indexes 0 and 1.
            base.InvokeAsync(this.onBeginAddRepeatItemDelegate, new object[] {
                        sessionDetails,
                        repeatItem}, this.onEndAddRepeatItemDelegate, this.onAddRepeatItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Identifies the item to remove by its Guid rather than by passing the whole RepeatItem,
        /// unlike the add call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginDeleteRepeatItem(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid repeatItemId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRepeatItem(sessionDetails, repeatItemId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndDeleteRepeatItem(System.IAsyncResult result) {
            return base.Channel.EndDeleteRepeatItem(result);
        }
        
        /// <summary>
        /// Reads credentials at index 0 and the Guid at index 1, the order DeleteRepeatItemAsync
        /// writes.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRepeatItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            // Unboxes the Guid. A missing or non-Guid element throws here, before any request is
            // sent, and InvokeAsync reports that exception through the completed event.
            System.Guid repeatItemId = ((System.Guid)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginDeleteRepeatItem(sessionDetails, repeatItemId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the BaseResult into a single-element array for InvokeAsync to carry as Results.
        /// </summary>
        private object[] OnEndDeleteRepeatItem(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndDeleteRepeatItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised once per DeleteRepeatItemAsync call that reaches completion, with UserState set
        /// to that call's user state.
        /// </summary>
        private void OnDeleteRepeatItemCompleted(object state) {
            if ((this.DeleteRepeatItemCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRepeatItemCompleted(this, new DeleteRepeatItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null for userState.
        /// </summary>
        public void DeleteRepeatItemAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid repeatItemId) {
            this.DeleteRepeatItemAsync(sessionDetails, repeatItemId, null);
        }
        
        /// <summary>
        /// A Guid.Empty id is passed through unchanged. No checks are made on the client side.
        /// </summary>
        public void DeleteRepeatItemAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid repeatItemId, object userState) {
            if ((this.onBeginDeleteRepeatItemDelegate == null)) {
                this.onBeginDeleteRepeatItemDelegate = new BeginOperationDelegate(this.OnBeginDeleteRepeatItem);
            }
            if ((this.onEndDeleteRepeatItemDelegate == null)) {
                this.onEndDeleteRepeatItemDelegate = new EndOperationDelegate(this.OnEndDeleteRepeatItem);
            }
            if ((this.onDeleteRepeatItemCompletedDelegate == null)) {
                this.onDeleteRepeatItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRepeatItemCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteRepeatItemDelegate, new object[] {
                        sessionDetails,
                        repeatItemId}, this.onEndDeleteRepeatItemDelegate, this.onDeleteRepeatItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begins the HRT items request on the channel, with the credentials as its only argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginGetHrtItems(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHrtItems(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.HrtResult RepeatsAppService.IRepeatsAppSrv.EndGetHrtItems(System.IAsyncResult result) {
            return base.Channel.EndGetHrtItems(result);
        }
        
        /// <summary>
        /// Only the credentials are packed for this operation, so only index 0 is read.
        /// </summary>
        private System.IAsyncResult OnBeginGetHrtItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginGetHrtItems(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// The reply type is HrtResult, and the event args built in OnGetHrtItemsCompleted read it
        /// from this array's single element.
        /// </summary>
        private object[] OnEndGetHrtItems(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.HrtResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndGetHrtItems(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to GetHrtItemsCompleted when a handler exists.
        /// </summary>
        private void OnGetHrtItemsCompleted(object state) {
            if ((this.GetHrtItemsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHrtItemsCompleted(this, new GetHrtItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand overload with a null userState.
        /// </summary>
        public void GetHrtItemsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetHrtItemsAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Follows the same lazy-cache, pack, InvokeAsync sequence as the other operations, with
        /// the HRT-specific delegates.
        /// </summary>
        public void GetHrtItemsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetHrtItemsDelegate == null)) {
                this.onBeginGetHrtItemsDelegate = new BeginOperationDelegate(this.OnBeginGetHrtItems);
            }
            if ((this.onEndGetHrtItemsDelegate == null)) {
                this.onEndGetHrtItemsDelegate = new EndOperationDelegate(this.OnEndGetHrtItems);
            }
            if ((this.onGetHrtItemsCompletedDelegate == null)) {
                this.onGetHrtItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHrtItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetHrtItemsDelegate, new object[] {
                        sessionDetails}, this.onEndGetHrtItemsDelegate, this.onGetHrtItemsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The interface parameter is named postcode. It is the second value of the lookup and is
        /// sent as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginLookupSurgery(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupSurgery(sessionDetails, postcode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.SurgerysResult RepeatsAppService.IRepeatsAppSrv.EndLookupSurgery(System.IAsyncResult result) {
            return base.Channel.EndLookupSurgery(result);
        }
        
        /// <summary>
        /// Element 1 is the postcode from LookupSurgeryAsync even though the local is named
        /// searchText here. Only the position links them.
        /// </summary>
        private System.IAsyncResult OnBeginLookupSurgery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            // A null postcode passes the string cast and is forwarded as null.
            string searchText = ((string)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginLookupSurgery(sessionDetails, searchText, callback, asyncState);
        }
        
        /// <summary>
        /// SurgerysResult is the reply type for this lookup and travels as Results[0].
        /// </summary>
        private object[] OnEndLookupSurgery(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.SurgerysResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndLookupSurgery(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Surfaces the SurgerysResult through LookupSurgeryCompletedEventArgs on the captured
        /// context.
        /// </summary>
        private void OnLookupSurgeryCompleted(object state) {
            if ((this.LookupSurgeryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LookupSurgeryCompleted(this, new LookupSurgeryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void LookupSurgeryAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode) {
            this.LookupSurgeryAsync(sessionDetails, postcode, null);
        }
        
        /// <summary>
        /// For example, LookupSurgeryAsync(creds, postcode) builds { creds, postcode }, which
        /// OnBeginLookupSurgery reads back as index 0 and index 1.
        /// </summary>
        public void LookupSurgeryAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, object userState) {
            if ((this.onBeginLookupSurgeryDelegate == null)) {
                this.onBeginLookupSurgeryDelegate = new BeginOperationDelegate(this.OnBeginLookupSurgery);
            }
            if ((this.onEndLookupSurgeryDelegate == null)) {
                this.onEndLookupSurgeryDelegate = new EndOperationDelegate(this.OnEndLookupSurgery);
            }
            if ((this.onLookupSurgeryCompletedDelegate == null)) {
                this.onLookupSurgeryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupSurgeryCompleted);
            }
            // Two elements: the credentials and then the postcode string.
            base.InvokeAsync(this.onBeginLookupSurgeryDelegate, new object[] {
                        sessionDetails,
                        postcode}, this.onEndLookupSurgeryDelegate, this.onLookupSurgeryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the surgery as an int id, unlike the delete call, which uses a Guid.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginChangeSurgery(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int surgeryId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeSurgery(sessionDetails, surgeryId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndChangeSurgery(System.IAsyncResult result) {
            return base.Channel.EndChangeSurgery(result);
        }
        
        /// <summary>
        /// Reads the credentials at index 0 and the int surgery id at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginChangeSurgery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            // Unboxing requires the element to be an int exactly. A boxed long or short at this
            // position would throw.
            int surgeryId = ((int)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginChangeSurgery(sessionDetails, surgeryId, callback, asyncState);
        }
        
        /// <summary>
        /// BaseResult again, so the handler sees only the outcome of the change.
        /// </summary>
        private object[] OnEndChangeSurgery(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndChangeSurgery(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised when ChangeSurgeryAsync finishes, whether it succeeded, failed or was cancelled.
        /// Cancelled and Error tell these apart.
        /// </summary>
        private void OnChangeSurgeryCompleted(object state) {
            if ((this.ChangeSurgeryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangeSurgeryCompleted(this, new ChangeSurgeryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void ChangeSurgeryAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int surgeryId) {
            this.ChangeSurgeryAsync(sessionDetails, surgeryId, null);
        }
        
        /// <summary>
        /// The int surgeryId is boxed when placed in the array and unboxed in OnBeginChangeSurgery.
        /// </summary>
        public void ChangeSurgeryAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int surgeryId, object userState) {
            if ((this.onBeginChangeSurgeryDelegate == null)) {
                this.onBeginChangeSurgeryDelegate = new BeginOperationDelegate(this.OnBeginChangeSurgery);
            }
            if ((this.onEndChangeSurgeryDelegate == null)) {
                this.onEndChangeSurgeryDelegate = new EndOperationDelegate(this.OnEndChangeSurgery);
            }
            if ((this.onChangeSurgeryCompletedDelegate == null)) {
                this.onChangeSurgeryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeSurgeryCompleted);
            }
            base.InvokeAsync(this.onBeginChangeSurgeryDelegate, new object[] {
                        sessionDetails,
                        surgeryId}, this.onEndChangeSurgeryDelegate, this.onChangeSurgeryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no request arguments, only the callback and state needed by the Begin/End pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginPing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPing(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.DateTime RepeatsAppService.IRepeatsAppSrv.EndPing(System.IAsyncResult result) {
            return base.Channel.EndPing(result);
        }
        
        /// <summary>
        /// Ignores inValues entirely, because PingAsync passes null instead of an array.
        /// </summary>
        private System.IAsyncResult OnBeginPing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginPing(callback, asyncState);
        }
        
        /// <summary>
        /// The server's reply is a DateTime. It is boxed into element 0, so handlers receive it
        /// through PingCompletedEventArgs.
        /// </summary>
        private object[] OnEndPing(System.IAsyncResult result) {
            System.DateTime retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndPing(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises PingCompleted with the boxed DateTime result, or with the error if the channel
        /// call failed.
        /// </summary>
        private void OnPingCompleted(object state) {
            if ((this.PingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PingCompleted(this, new PingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a ping with no user state.
        /// </summary>
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        /// <summary>
        /// Useful as a connectivity probe, since it needs no credentials and returns only the
        /// server's DateTime.
        /// </summary>
        public void PingAsync(object userState) {
            if ((this.onBeginPingDelegate == null)) {
                this.onBeginPingDelegate = new BeginOperationDelegate(this.OnBeginPing);
            }
            if ((this.onEndPingDelegate == null)) {
                this.onEndPingDelegate = new EndOperationDelegate(this.OnEndPing);
            }
            if ((this.onPingCompletedDelegate == null)) {
                this.onPingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingCompleted);
            }
            // Null is passed as the argument array, which is why OnBeginPing must not index
            // inValues.
            base.InvokeAsync(this.onBeginPingDelegate, null, this.onEndPingDelegate, this.onPingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a SessionData value with no credentials. The End counterpart returns void, so
        /// there is no reply payload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginSessionData(RepeatsAppService.Models.Data.SessionData placeholder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSessionData(placeholder, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void RepeatsAppService.IRepeatsAppSrv.EndSessionData(System.IAsyncResult result) {
            base.Channel.EndSessionData(result);
        }
        
        /// <summary>
        /// Reads the SessionData at index 0 of whatever array the caller built for InvokeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSessionData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SessionData placeholder = ((RepeatsAppService.Models.Data.SessionData)(inValues[0]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginSessionData(placeholder, callback, asyncState);
        }
        
        /// <summary>
        /// Still calls End so that the channel completes the call and any fault is raised and
        /// captured.
        /// </summary>
        private object[] OnEndSessionData(System.IAsyncResult result) {
            ((RepeatsAppService.IRepeatsAppSrv)(this)).EndSessionData(result);
            // Returns null because the operation has no return value, so InvokeAsync has no
            // Results to carry.
            return null;
        }
    }
}
