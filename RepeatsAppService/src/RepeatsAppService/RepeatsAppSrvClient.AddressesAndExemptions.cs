#pragma warning disable 1591

namespace RepeatsAppService {
    
    
    public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
        
        /// <summary>
        /// Completion callback for UpdateContactPreferences, passed to InvokeAsync as a
        /// SendOrPostCallback. ClientBase posts it through the operation's captured synchronization
        /// context, so handlers run there rather than on the channel's I/O thread. If nobody has
        /// subscribed, the outcome is dropped and nothing is raised.
        /// </summary>
        private void OnUpdateContactPreferencesCompleted(object state) {
            if ((this.UpdateContactPreferencesCompleted != null)) {
                // The object state handed back by InvokeAsync is always its own completed-args
                // type. Casting it gives access to the result array, any exception, the cancelled
                // flag and the caller's userState.
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array the end delegate built. When e.Error is set the end step
                // failed, so subscribers must check Error before reading the result.
                this.UpdateContactPreferencesCompleted(this, new UpdateContactPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so completions of concurrent calls
        /// cannot be told apart by state.
        /// </summary>
        public void UpdateContactPreferencesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails) {
            this.UpdateContactPreferencesAsync(sessionDetails, personalDetails, null);
        }
        
        /// <summary>
        /// The three delegate fields are created lazily on first use and then reused by every later
        /// call on this client instance. The object array order, sessionDetails then
        /// personalDetails, is what the begin delegate reads back by index.
        /// </summary>
        public void UpdateContactPreferencesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, object userState) {
            if ((this.onBeginUpdateContactPreferencesDelegate == null)) {
                this.onBeginUpdateContactPreferencesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginUpdateContactPreferences);
            }
            if ((this.onEndUpdateContactPreferencesDelegate == null)) {
                this.onEndUpdateContactPreferencesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndUpdateContactPreferences);
            }
            if ((this.onUpdateContactPreferencesCompletedDelegate == null)) {
                this.onUpdateContactPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateContactPreferencesCompleted);
            }
            // InvokeAsync runs the begin delegate with the packed array, calls the end delegate
            // when the channel completes, and then posts the completion callback with the results,
            // error, cancellation flag and userState.
            base.InvokeAsync(this.onBeginUpdateContactPreferencesDelegate, new object[] {
                        sessionDetails,
                        personalDetails}, this.onEndUpdateContactPreferencesDelegate, this.onUpdateContactPreferencesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, hidden from IntelliSense by the Advanced browsable
        /// state. Because it is explicit, code inside the class reaches it only through a cast to
        /// IRepeatsAppSrv. It passes straight through to the channel proxy without touching the
        /// arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginUpdateIsExempt(int patientId, bool isExempt, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateIsExempt(patientId, isExempt, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by the matching Begin call. Any fault raised by
        /// the service or transport surfaces here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.RepeatsResult IRepeatsAppSrv.EndUpdateIsExempt(System.IAsyncResult result) {
            return base.Channel.EndUpdateIsExempt(result);
        }
        
        /// <summary>
        /// Begin delegate for UpdateIsExempt. It unpacks the array built by UpdateIsExemptAsync by
        /// position.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateIsExempt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slot 0 holds a boxed int and slot 1 a boxed bool. Unboxing needs the exact type, so
            // if the packing order in UpdateIsExemptAsync changed, these casts would throw
            // InvalidCastException before any request was sent.
            int patientId = ((int)(inValues[0]));
            bool isExempt = ((bool)(inValues[1]));
            // The cast to the interface is needed because the Begin method is implemented
            // explicitly.
            return ((IRepeatsAppSrv)(this)).BeginUpdateIsExempt(patientId, isExempt, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. It collects the RepeatsResult and wraps it in a one-element array, so
        /// index 0 of the completed args' Results holds it.
        /// </summary>
        private object[] OnEndUpdateIsExempt(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.RepeatsResult retVal = ((IRepeatsAppSrv)(this)).EndUpdateIsExempt(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises UpdateIsExemptCompleted with a typed args object built from the generic outcome.
        /// It does nothing when there are no subscribers.
        /// </summary>
        private void OnUpdateIsExemptCompleted(object state) {
            if ((this.UpdateIsExemptCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateIsExemptCompleted(this, new UpdateIsExemptCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void UpdateIsExemptAsync(int patientId, bool isExempt) {
            this.UpdateIsExemptAsync(patientId, isExempt, null);
        }
        
        /// <summary>
        /// Example: UpdateIsExemptAsync(42, true, tag) packs {42, true}. OnBeginUpdateIsExempt then
        /// reads 42 from slot 0 and true from slot 1, and the completed event later carries tag as
        /// its UserState.
        /// </summary>
        public void UpdateIsExemptAsync(int patientId, bool isExempt, object userState) {
            if ((this.onBeginUpdateIsExemptDelegate == null)) {
                this.onBeginUpdateIsExemptDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginUpdateIsExempt);
            }
            if ((this.onEndUpdateIsExemptDelegate == null)) {
                this.onEndUpdateIsExemptDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndUpdateIsExempt);
            }
            if ((this.onUpdateIsExemptCompletedDelegate == null)) {
                this.onUpdateIsExemptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateIsExemptCompleted);
            }
            // Two value-type arguments are boxed into the object array here. The begin delegate
            // unboxes them again.
            base.InvokeAsync(this.onBeginUpdateIsExemptDelegate, new object[] {
                        patientId,
                        isExempt}, this.onEndUpdateIsExemptDelegate, this.onUpdateIsExemptCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the credentials, the postcode and id strings, the callback and the state
        /// unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginLookupAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupAddress(sessionDetails, postcode, id, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AddressResult for the LookupAddress call started with this IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.AddressResult IRepeatsAppSrv.EndLookupAddress(System.IAsyncResult result) {
            return base.Channel.EndLookupAddress(result);
        }
        
        /// <summary>
        /// Reads three slots in fixed order: credentials at 0, postcode at 1 and id at 2. A string
        /// cast accepts null, so null postcode or id values pass through to the service as they
        /// are.
        /// </summary>
        private System.IAsyncResult OnBeginLookupAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string postcode = ((string)(inValues[1]));
            string id = ((string)(inValues[2]));
            return ((IRepeatsAppSrv)(this)).BeginLookupAddress(sessionDetails, postcode, id, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the AddressResult at Results[0] for the completed event args.
        /// </summary>
        private object[] OnEndLookupAddress(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.AddressResult retVal = ((IRepeatsAppSrv)(this)).EndLookupAddress(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion state into LookupAddressCompletedEventArgs and raises
        /// LookupAddressCompleted. It is skipped when no handler is attached.
        /// </summary>
        private void OnLookupAddressCompleted(object state) {
            if ((this.LookupAddressCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.LookupAddressCompleted(this, new LookupAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the four-argument overload with no userState.
        /// </summary>
        public void LookupAddressAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, string id) {
            this.LookupAddressAsync(sessionDetails, postcode, id, null);
        }
        
        /// <summary>
        /// Example: LookupAddressAsync(creds, p, i) builds {creds, p, i}. OnBeginLookupAddress
        /// reads them back as inValues[0], [1] and [2], so this array order and those indexes must
        /// change together.
        /// </summary>
        public void LookupAddressAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, string id, object userState) {
            if ((this.onBeginLookupAddressDelegate == null)) {
                this.onBeginLookupAddressDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginLookupAddress);
            }
            if ((this.onEndLookupAddressDelegate == null)) {
                this.onEndLookupAddressDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndLookupAddress);
            }
            if ((this.onLookupAddressCompletedDelegate == null)) {
                this.onLookupAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupAddressCompleted);
            }
            // The delegate fields checked above are non-null here. Each later call reuses the same
            // delegate instances.
            base.InvokeAsync(this.onBeginLookupAddressDelegate, new object[] {
                        sessionDetails,
                        postcode,
                        id}, this.onEndLookupAddressDelegate, this.onLookupAddressCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pass-through to the channel, taking lastId in place of a postcode.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginLookupAddressById(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string lastId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupAddressById(sessionDetails, lastId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AddressResult for the call begun with this IAsyncResult. It is the same
        /// result type that LookupAddress and GetAddressList return.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.AddressResult IRepeatsAppSrv.EndLookupAddressById(System.IAsyncResult result) {
            return base.Channel.EndLookupAddressById(result);
        }
        
        /// <summary>
        /// Two slots: credentials at 0 and lastId at 1, in the order LookupAddressByIdAsync packs
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginLookupAddressById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string lastId = ((string)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginLookupAddressById(sessionDetails, lastId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value so InvokeAsync can carry it in Results.
        /// </summary>
        private object[] OnEndLookupAddressById(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.AddressResult retVal = ((IRepeatsAppSrv)(this)).EndLookupAddressById(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LookupAddressByIdCompleted on the captured context when a handler is subscribed.
        /// </summary>
        private void OnLookupAddressByIdCompleted(object state) {
            if ((this.LookupAddressByIdCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.LookupAddressByIdCompleted(this, new LookupAddressByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void LookupAddressByIdAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string lastId) {
            this.LookupAddressByIdAsync(sessionDetails, lastId, null);
        }
        
        /// <summary>
        /// Creates the begin, end and completion delegates on first use, then starts the call
        /// through InvokeAsync.
        /// </summary>
        public void LookupAddressByIdAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string lastId, object userState) {
            if ((this.onBeginLookupAddressByIdDelegate == null)) {
                this.onBeginLookupAddressByIdDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginLookupAddressById);
            }
            if ((this.onEndLookupAddressByIdDelegate == null)) {
                this.onEndLookupAddressByIdDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndLookupAddressById);
            }
            if ((this.onLookupAddressByIdCompletedDelegate == null)) {
                this.onLookupAddressByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupAddressByIdCompleted);
            }
            // Array order {sessionDetails, lastId} must match the indexes read in
            // OnBeginLookupAddressById.
            base.InvokeAsync(this.onBeginLookupAddressByIdDelegate, new object[] {
                        sessionDetails,
                        lastId}, this.onEndLookupAddressByIdDelegate, this.onLookupAddressByIdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the session credentials besides the async callback and state, and forwards
        /// them to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetAddressList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddressList(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns its AddressResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.AddressResult IRepeatsAppSrv.EndGetAddressList(System.IAsyncResult result) {
            return base.Channel.EndGetAddressList(result);
        }
        
        /// <summary>
        /// The packed array has a single slot, holding the credentials at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetAddressList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetAddressList(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] of the completed args will hold this AddressResult.
        /// </summary>
        private object[] OnEndGetAddressList(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.AddressResult retVal = ((IRepeatsAppSrv)(this)).EndGetAddressList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetAddressListCompletedEventArgs from the posted state and raises the event.
        /// Nothing happens when the event has no subscribers.
        /// </summary>
        private void OnGetAddressListCompleted(object state) {
            if ((this.GetAddressListCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAddressListCompleted(this, new GetAddressListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void GetAddressListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetAddressListAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Same lazy creation of the three delegates as the other operations, each cached in its
        /// own field for this operation.
        /// </summary>
        public void GetAddressListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetAddressListDelegate == null)) {
                this.onBeginGetAddressListDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginGetAddressList);
            }
            if ((this.onEndGetAddressListDelegate == null)) {
                this.onEndGetAddressListDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndGetAddressList);
            }
            if ((this.onGetAddressListCompletedDelegate == null)) {
                this.onGetAddressListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddressListCompleted);
            }
            // The one-element array here is matched by the single index read in
            // OnBeginGetAddressList.
            base.InvokeAsync(this.onBeginGetAddressListDelegate, new object[] {
                        sessionDetails}, this.onEndGetAddressListDelegate, this.onGetAddressListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the credentials and the Address object unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginAddAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Address addressDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAddress(sessionDetails, addressDetails, callback, asyncState);
        }
        
        /// <summary>
        /// The result is a BaseResult rather than a result type specific to addresses.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndAddAddress(System.IAsyncResult result) {
            return base.Channel.EndAddAddress(result);
        }
        
        /// <summary>
        /// Slot 0 holds the credentials and slot 1 the Address. A reference cast lets a null
        /// Address through to the Begin call.
        /// </summary>
        private System.IAsyncResult OnBeginAddAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.Address addressDetails = ((RepeatsAppService.Models.Data.Address)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginAddAddress(sessionDetails, addressDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the BaseResult so the completion step can read it from Results[0].
        /// </summary>
        private object[] OnEndAddAddress(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndAddAddress(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddAddressCompleted with the result, the error, the cancelled flag and the
        /// userState taken from the posted state.
        /// </summary>
        private void OnAddAddressCompleted(object state) {
            if ((this.AddAddressCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAddressCompleted(this, new AddAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void AddAddressAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Address addressDetails) {
            this.AddAddressAsync(sessionDetails, addressDetails, null);
        }
        
        /// <summary>
        /// Starts the add through InvokeAsync after making sure the three delegates exist.
        /// </summary>
        public void AddAddressAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Address addressDetails, object userState) {
            if ((this.onBeginAddAddressDelegate == null)) {
                this.onBeginAddAddressDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginAddAddress);
            }
            if ((this.onEndAddAddressDelegate == null)) {
                this.onEndAddAddressDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndAddAddress);
            }
            if ((this.onAddAddressCompletedDelegate == null)) {
                this.onAddAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAddressCompleted);
            }
            // {sessionDetails, addressDetails} is the order OnBeginAddAddress expects.
            base.InvokeAsync(this.onBeginAddAddressDelegate, new object[] {
                        sessionDetails,
                        addressDetails}, this.onEndAddAddressDelegate, this.onAddAddressCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a Guid address key with the credentials to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginDeleteAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid addressId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAddress(sessionDetails, addressId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the BaseResult of the delete started with this IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndDeleteAddress(System.IAsyncResult result) {
            return base.Channel.EndDeleteAddress(result);
        }
        
        /// <summary>
        /// Slot 1 holds a boxed Guid. The cast unboxes it and needs that exact type, so a string
        /// form of the key in that slot would throw.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            System.Guid addressId = ((System.Guid)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginDeleteAddress(sessionDetails, addressId, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] receives the delete's BaseResult.
        /// </summary>
        private object[] OnEndDeleteAddress(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndDeleteAddress(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteAddressCompleted when there are subscribers and does nothing otherwise.
        /// </summary>
        private void OnDeleteAddressCompleted(object state) {
            if ((this.DeleteAddressCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAddressCompleted(this, new DeleteAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void DeleteAddressAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid addressId) {
            this.DeleteAddressAsync(sessionDetails, addressId, null);
        }
        
        /// <summary>
        /// Lazily builds the delegates, then packs credentials and key for InvokeAsync.
        /// </summary>
        public void DeleteAddressAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid addressId, object userState) {
            if ((this.onBeginDeleteAddressDelegate == null)) {
                this.onBeginDeleteAddressDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginDeleteAddress);
            }
            if ((this.onEndDeleteAddressDelegate == null)) {
                this.onEndDeleteAddressDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndDeleteAddress);
            }
            if ((this.onDeleteAddressCompletedDelegate == null)) {
                this.onDeleteAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAddressCompleted);
            }
            // addressId is boxed into the array here and unboxed in OnBeginDeleteAddress.
            base.InvokeAsync(this.onBeginDeleteAddressDelegate, new object[] {
                        sessionDetails,
                        addressId}, this.onEndDeleteAddressDelegate, this.onDeleteAddressCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the credentials and forwards them to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetExemptionTypes(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExemptionTypes(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ExemptionTypesResult for this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.ExemptionTypesResult IRepeatsAppSrv.EndGetExemptionTypes(System.IAsyncResult result) {
            return base.Channel.EndGetExemptionTypes(result);
        }
        
        /// <summary>
        /// Reads the credentials from slot 0, the only slot GetExemptionTypesAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginGetExemptionTypes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetExemptionTypes(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the ExemptionTypesResult at Results[0].
        /// </summary>
        private object[] OnEndGetExemptionTypes(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.ExemptionTypesResult retVal = ((IRepeatsAppSrv)(this)).EndGetExemptionTypes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted state into GetExemptionTypesCompletedEventArgs and raises the event
        /// if anyone listens.
        /// </summary>
        private void OnGetExemptionTypesCompleted(object state) {
            if ((this.GetExemptionTypesCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExemptionTypesCompleted(this, new GetExemptionTypesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetExemptionTypesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetExemptionTypesAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Ensures the three delegates exist, then calls InvokeAsync with a one-element argument
        /// array.
        /// </summary>
        public void GetExemptionTypesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetExemptionTypesDelegate == null)) {
                this.onBeginGetExemptionTypesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginGetExemptionTypes);
            }
            if ((this.onEndGetExemptionTypesDelegate == null)) {
                this.onEndGetExemptionTypesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndGetExemptionTypes);
            }
            if ((this.onGetExemptionTypesCompletedDelegate == null)) {
                this.onGetExemptionTypesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExemptionTypesCompleted);
            }
            // The userState given here comes back unchanged as UserState on the completed event.
            base.InvokeAsync(this.onBeginGetExemptionTypesDelegate, new object[] {
                        sessionDetails}, this.onEndGetExemptionTypesDelegate, this.onGetExemptionTypesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only the credentials and forwards them to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetExemptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetExemptions(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Returns an ExemptionsResult. GetExemptionTypes, by contrast, returns an
        /// ExemptionTypesResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.ExemptionsResult IRepeatsAppSrv.EndGetExemptions(System.IAsyncResult result) {
            return base.Channel.EndGetExemptions(result);
        }
        
        /// <summary>
        /// One slot, holding the credentials at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetExemptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetExemptions(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] will hold the ExemptionsResult.
        /// </summary>
        private object[] OnEndGetExemptions(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.ExemptionsResult retVal = ((IRepeatsAppSrv)(this)).EndGetExemptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetExemptionsCompleted with the typed args when a handler is attached.
        /// </summary>
        private void OnGetExemptionsCompleted(object state) {
            if ((this.GetExemptionsCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExemptionsCompleted(this, new GetExemptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetExemptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetExemptionsAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Reuses the cached delegates for this operation after their first creation.
        /// </summary>
        public void GetExemptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetExemptionsDelegate == null)) {
                this.onBeginGetExemptionsDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginGetExemptions);
            }
            if ((this.onEndGetExemptionsDelegate == null)) {
                this.onEndGetExemptionsDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndGetExemptions);
            }
            if ((this.onGetExemptionsCompletedDelegate == null)) {
                this.onGetExemptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExemptionsCompleted);
            }
            // A single-argument array, matched by OnBeginGetExemptions reading index 0.
            base.InvokeAsync(this.onBeginGetExemptionsDelegate, new object[] {
                        sessionDetails}, this.onEndGetExemptionsDelegate, this.onGetExemptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the credentials and the Exemption object unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginAddExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddExemption(sessionDetails, exemptionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// The add returns a BaseResult, the same type the address add and delete return.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndAddExemption(System.IAsyncResult result) {
            return base.Channel.EndAddExemption(result);
        }
        
        /// <summary>
        /// Slot 0 holds the credentials and slot 1 the Exemption, in the order AddExemptionAsync
        /// packs them.
        /// </summary>
        private System.IAsyncResult OnBeginAddExemption(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.Exemption exemptionDetails = ((RepeatsAppService.Models.Data.Exemption)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginAddExemption(sessionDetails, exemptionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Places the BaseResult at Results[0] for the completed event args.
        /// </summary>
        private object[] OnEndAddExemption(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndAddExemption(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddExemptionCompleted from the posted state, and only when there are subscribers.
        /// </summary>
        private void OnAddExemptionCompleted(object state) {
            if ((this.AddExemptionCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.AddExemptionCompleted(this, new AddExemptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void AddExemptionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails) {
            this.AddExemptionAsync(sessionDetails, exemptionDetails, null);
        }
        
        /// <summary>
        /// Lazily creates the begin, end and completion delegates, then starts the add through
        /// InvokeAsync.
        /// </summary>
        public void AddExemptionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, object userState) {
            if ((this.onBeginAddExemptionDelegate == null)) {
                this.onBeginAddExemptionDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginAddExemption);
            }
            if ((this.onEndAddExemptionDelegate == null)) {
                this.onEndAddExemptionDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndAddExemption);
            }
            if ((this.onAddExemptionCompletedDelegate == null)) {
                this.onAddExemptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddExemptionCompleted);
            }
            // {sessionDetails, exemptionDetails} must stay in step with the indexes cast in
            // OnBeginAddExemption.
            base.InvokeAsync(this.onBeginAddExemptionDelegate, new object[] {
                        sessionDetails,
                        exemptionDetails}, this.onEndAddExemptionDelegate, this.onAddExemptionCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
