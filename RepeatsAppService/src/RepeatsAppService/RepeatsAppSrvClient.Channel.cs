/*
 * Event-based and Begin/End asynchronous calls to the IRepeatsAppSrv service over WCF, with
 * warning 1591 (missing XML comment on a public member) turned off for the file and restored at
 * its end. The outer client offers SessionDataAsync, OpenAsync and CloseAsync: each lazily caches
 * a begin delegate, an end delegate and a completion callback, then hands all three to
 * ClientBase.InvokeAsync. InvokeAsync runs the begin delegate, calls the end delegate when the
 * work finishes, and posts the completion callback, which raises the matching Completed event.
 * CreateChannel substitutes the nested RepeatsAppSrvClientChannel, whose Begin methods pack
 * arguments into object arrays and send them under a string operation name. Its End methods unpack
 * typed replies, and each End call needs the IAsyncResult its own Begin call returned.
 */
#pragma warning disable 1591
namespace RepeatsAppService {

public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
    
    /// <remarks/>
    private void OnSessionDataCompleted(object state) {
        // With no handler attached, the outcome is dropped, and so is any error it carries; the
        // null test stops the invocation from throwing a NullReferenceException.
        if ((this.SessionDataCompleted != null)) {
            // InvokeAsync hands this callback an InvokeAsyncCompletedEventArgs as its state
            // object, so the cast holds only when the method is reached through SessionDataAsync.
            // Any other state type would throw an InvalidCastException here.
            System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
            // Only Error, Cancelled and UserState reach handlers; the Results array held on e is
            // not passed on, so subscribers get no reply values through this event.
            this.SessionDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Convenience overload that passes a null userState. Handlers then see null in
    /// AsyncCompletedEventArgs.UserState and cannot use it to tell overlapping calls apart.
    /// </summary>
    public void SessionDataAsync(RepeatsAppService.Models.Data.SessionData placeholder)
    {
        // Forwards placeholder unchanged; all delegate setup and dispatch happen in the
        // two-argument overload.
        this.SessionDataAsync(placeholder, null);
    }

    /// <summary>
    /// userState travels through InvokeAsync untouched and comes back in the Completed event's
    /// UserState, which lets a caller match an event to the request that raised it.
    /// </summary>
    public void SessionDataAsync(RepeatsAppService.Models.Data.SessionData placeholder, object userState)
    {
        // The three delegate fields are filled on first use and kept on this client instance, so
        // later calls reuse the same delegates instead of allocating new ones.
        if ((this.onBeginSessionDataDelegate == null))
        {
            // BeginOperationDelegate receives the inValues array given to InvokeAsync below,
            // together with the async callback and state that InvokeAsync supplies.
            this.onBeginSessionDataDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginSessionData);
        }
        if ((this.onEndSessionDataDelegate == null))
        {
            // EndOperationDelegate is called with the IAsyncResult from the begin step. Whatever
            // object array it returns, or any exception it throws, is what InvokeAsync reports on
            // completion.
            this.onEndSessionDataDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndSessionData);
        }
        if ((this.onSessionDataCompletedDelegate == null))
        {
            // The SendOrPostCallback is posted through the synchronization context captured when
            // InvokeAsync starts. If a UI context was current, SessionDataCompleted is raised on
            // that thread.
            this.onSessionDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSessionDataCompleted);
        }
        // The one-element array is the inValues seen by the begin delegate. Whatever that delegate
        // reads from it has to match this layout, with placeholder at index 0.
        base.InvokeAsync(this.onBeginSessionDataDelegate, new object[] {
                    placeholder}, this.onEndSessionDataDelegate, this.onSessionDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// inValues is ignored because opening takes no arguments. The interface cast reaches
    /// ClientBase's ICommunicationObject.BeginOpen, which opens the channel without blocking.
    /// </summary>
    private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
        return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
    }
    
    /// <summary>
    /// EndOpen rethrows any failure from the open. InvokeAsync catches it and reports it as Error
    /// in OpenCompleted.
    /// </summary>
    private object[] OnEndOpen(System.IAsyncResult result) {
        ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
        // Opening produces no values, so null is returned as the results array.
        return null;
    }
    
    /// <summary>
    /// Same pattern as OnSessionDataCompleted. The null test skips the event when no one
    /// subscribes, and only Error, Cancelled and UserState are forwarded.
    /// </summary>
    private void OnOpenCompleted(object state) {
        if ((this.OpenCompleted != null)) {
            // The state is the InvokeAsyncCompletedEventArgs that InvokeAsync builds from the end
            // step's outcome.
            System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
            this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void OpenAsync() {
        // Delegates to the overload below with a null userState.
        this.OpenAsync(null);
    }
    
    /// <remarks/>
    public void OpenAsync(object userState) {
        // Lazy caching, as in SessionDataAsync, so repeated OpenAsync calls reuse one set of
        // delegates per client.
        if ((this.onBeginOpenDelegate == null)) {
            this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginOpen);
        }
        if ((this.onEndOpenDelegate == null)) {
            this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndOpen);
        }
        if ((this.onOpenCompletedDelegate == null)) {
            this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
        }
        // null is passed as inValues because OnBeginOpen takes nothing from that array.
        base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Mirrors OnBeginOpen for closing. The interface cast reaches ClientBase's explicit BeginClose
    /// and starts an orderly shutdown of the channel.
    /// </summary>
    private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
        return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
    }
    
    /// <summary>
    /// EndClose surfaces any close failure as an exception, which InvokeAsync then reports through
    /// CloseCompleted.
    /// </summary>
    private object[] OnEndClose(System.IAsyncResult result) {
        ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
        // Closing yields no values, so the results array is null.
        return null;
    }
    
    /// <summary>
    /// Raises CloseCompleted only when a handler is attached, and forwards error, cancellation and
    /// user state.
    /// </summary>
    private void OnCloseCompleted(object state) {
        if ((this.CloseCompleted != null)) {
            // The cast relies on InvokeAsync passing its completed-args object as the post state.
            System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
            this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void CloseAsync() {
        // Delegates with a null userState.
        this.CloseAsync(null);
    }
    
    /// <remarks/>
    public void CloseAsync(object userState) {
        // Delegates are built once per client and then reused for each later CloseAsync call.
        if ((this.onBeginCloseDelegate == null)) {
            this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginClose);
        }
        if ((this.onEndCloseDelegate == null)) {
            this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndClose);
        }
        if ((this.onCloseCompletedDelegate == null)) {
            this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
        }
        // null inValues, because OnBeginClose ignores its argument array.
        base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
    }
    
    /// <summary>
    /// ClientBase calls this override when it needs a channel, in place of its default factory-made
    /// proxy. Every IRepeatsAppSrv call then goes through RepeatsAppSrvClientChannel and its
    /// by-name BeginInvoke/EndInvoke.
    /// </summary>
    protected override IRepeatsAppSrv CreateChannel() {
        return new RepeatsAppSrvClientChannel(this);
    }
    
    private partial class RepeatsAppSrvClientChannel : System.ServiceModel.ClientBase<IRepeatsAppSrv>.ChannelBase<IRepeatsAppSrv>, IRepeatsAppSrv {
        
        /// <summary>
        /// Passing the owning client to ChannelBase ties this channel to that client's endpoint and
        /// inner channel.
        /// </summary>
        public RepeatsAppSrvClientChannel(System.ServiceModel.ClientBase<IRepeatsAppSrv> client) : 
                base(client) {
        }
        
        /// <summary>
        /// ChannelBase.BeginInvoke maps the args array to the operation's parameters by position,
        /// so sessionDetails must be at index 0 and versionNumber at index 1. Swapping them would
        /// send each value into the wrong parameter.
        /// </summary>
        public System.IAsyncResult BeginCheckVersion(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string versionNumber, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = versionNumber;
            // The string has to match the operation name in the IRepeatsAppSrv contract. A
            // mismatch is caught only at run time, not at compile time.
            System.IAsyncResult _result = base.BeginInvoke("CheckVersion", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Hand this method the IAsyncResult from BeginCheckVersion; a result from another
        /// operation does not belong to this call.
        /// </summary>
        public RepeatsAppService.Models.Results.VersionResults EndCheckVersion(System.IAsyncResult result) {
            // The empty array is the out-parameter buffer EndInvoke would fill. The operation has
            // no out or ref parameters, so zero slots are needed.
            object[] _args = new object[0];
            // EndInvoke returns the deserialized reply as object, and the cast turns it into
            // VersionResults. A service fault is rethrown here rather than returned.
            RepeatsAppService.Models.Results.VersionResults _result = ((RepeatsAppService.Models.Results.VersionResults)(base.EndInvoke("CheckVersion", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// CreateTempSession sends LoginCredentials alone, with no SecurityCredentials, so it can
        /// be called before a session exists.
        /// </summary>
        public System.IAsyncResult BeginCreateTempSession(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = credentials;
            System.IAsyncResult _result = base.BeginInvoke("CreateTempSession", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The reply is cast to TempSessionResult; if the call failed, EndInvoke throws before the
        /// cast runs.
        /// </summary>
        public RepeatsAppService.Models.Results.TempSessionResult EndCreateTempSession(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.TempSessionResult _result = ((RepeatsAppService.Models.Results.TempSessionResult)(base.EndInvoke("CreateTempSession", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Arguments go in positional order: session details at index 0, then password at index 1.
        /// </summary>
        public System.IAsyncResult BeginConfirmAuth(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string password, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = password;
            System.IAsyncResult _result = base.BeginInvoke("ConfirmAuth", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Confirmation replies come back as the general BaseResult type, not as a specialised
        /// result.
        /// </summary>
        public RepeatsAppService.Models.Results.BaseResult EndConfirmAuth(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("ConfirmAuth", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Sends only the session details; the reply is a BaseResult.
        /// </summary>
        public System.IAsyncResult BeginCheckSession(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("CheckSession", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Like the other End methods, this blocks until the reply is available if the call has not
        /// completed yet.
        /// </summary>
        public RepeatsAppService.Models.Results.BaseResult EndCheckSession(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("CheckSession", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// patientTypeId is a Nullable&lt;byte&gt;. When it has no value, a null reference is
        /// placed in slot 1; otherwise the boxed byte goes there.
        /// </summary>
        public System.IAsyncResult BeginGetHowHearOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<byte> patientTypeId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = patientTypeId;
            System.IAsyncResult _result = base.BeginInvoke("GetHowHearOptions", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The reply is cast to HowDidYouHearResult.
        /// </summary>
        public RepeatsAppService.Models.Results.HowDidYouHearResult EndGetHowHearOptions(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.HowDidYouHearResult _result = ((RepeatsAppService.Models.Results.HowDidYouHearResult)(base.EndInvoke("GetHowHearOptions", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// The email address goes in slot 1, after the session details.
        /// </summary>
        public System.IAsyncResult BeginIsEmailInUse(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string emailAddress, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = emailAddress;
            System.IAsyncResult _result = base.BeginInvoke("IsEmailInUse", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The reply is a BaseResult; how it signals whether the address is in use depends on that
        /// type's fields.
        /// </summary>
        public RepeatsAppService.Models.Results.BaseResult EndIsEmailInUse(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("IsEmailInUse", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Takes only session details, and the reply is a list type, EarlyOrderReasonResult.
        /// </summary>
        public System.IAsyncResult BeginGetEarlyOrderOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("GetEarlyOrderOptions", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.EarlyOrderReasonResult EndGetEarlyOrderOptions(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.EarlyOrderReasonResult _result = ((RepeatsAppService.Models.Results.EarlyOrderReasonResult)(base.EndInvoke("GetEarlyOrderOptions", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Login, like CreateTempSession and GetSaltValue, sends LoginCredentials without a
        /// SecurityCredentials argument.
        /// </summary>
        public System.IAsyncResult BeginLogin(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = credentials;
            System.IAsyncResult _result = base.BeginInvoke("Login", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// A successful login returns UserDetailsResult, cast from EndInvoke's object.
        /// </summary>
        public RepeatsAppService.Models.Results.UserDetailsResult EndLogin(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.UserDetailsResult _result = ((RepeatsAppService.Models.Results.UserDetailsResult)(base.EndInvoke("Login", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Two model objects travel together: the current session details at index 0 and the new
        /// credentials at index 1.
        /// </summary>
        public System.IAsyncResult BeginEditLoginDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = credentials;
            System.IAsyncResult _result = base.BeginInvoke("EditLoginDetails", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndEditLoginDetails(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("EditLoginDetails", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Logout sends only the session details.
        /// </summary>
        public System.IAsyncResult BeginLogout(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("Logout", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndLogout(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("Logout", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Three positional arguments: session details, email and the boxed DateTime dateOfBirth at
        /// index 2. Changing the order breaks the mapping to the operation's parameters.
        /// </summary>
        public System.IAsyncResult BeginForgotPassword(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string email, System.DateTime dateOfBirth, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = sessionDetails;
            _args[1] = email;
            _args[2] = dateOfBirth;
            System.IAsyncResult _result = base.BeginInvoke("ForgotPassword", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The result is a BaseResult, and any fault is rethrown from EndInvoke.
        /// </summary>
        public RepeatsAppService.Models.Results.BaseResult EndForgotPassword(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("ForgotPassword", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// A PatientDetails object is passed as accountDetails in slot 1.
        /// </summary>
        public System.IAsyncResult BeginEditAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails accountDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = accountDetails;
            System.IAsyncResult _result = base.BeginInvoke("EditAccount", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndEditAccount(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("EditAccount", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// The salt request takes only LoginCredentials, so it can run before any session details
        /// exist.
        /// </summary>
        public System.IAsyncResult BeginGetSaltValue(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = credentials;
            System.IAsyncResult _result = base.BeginInvoke("GetSaltValue", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The reply is cast to SaltResult.
        /// </summary>
        public RepeatsAppService.Models.Results.SaltResult EndGetSaltValue(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.SaltResult _result = ((RepeatsAppService.Models.Results.SaltResult)(base.EndInvoke("GetSaltValue", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details alone are sent; the operation name string "ShownPopup" selects the
        /// service call.
        /// </summary>
        public System.IAsyncResult BeginShownPopup(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("ShownPopup", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndShownPopup(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("ShownPopup", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details alone are sent, under the name "Reviewed".
        /// </summary>
        public System.IAsyncResult BeginReviewed(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("Reviewed", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndReviewed(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("Reviewed", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// A Marketing object is sent as marketingInfo, after the session details.
        /// </summary>
        public System.IAsyncResult BeginUpdateNewsAndServices(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Marketing marketingInfo, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = marketingInfo;
            System.IAsyncResult _result = base.BeginInvoke("UpdateNewsAndServices", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndUpdateNewsAndServices(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdateNewsAndServices", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// PatientDetails goes in slot 1 as personalDetails.
        /// </summary>
        public System.IAsyncResult BeginUpdatePersonalDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = personalDetails;
            System.IAsyncResult _result = base.BeginInvoke("UpdatePersonalDetails", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndUpdatePersonalDetails(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdatePersonalDetails", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// A DeliveryPreferences object is sent in slot 1. The parameter name is spelled
        /// deliveryPrefernces as it stands.
        /// </summary>
        public System.IAsyncResult BeginUpdateDeliveryPreferences(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.DeliveryPreferences deliveryPrefernces, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = deliveryPrefernces;
            System.IAsyncResult _result = base.BeginInvoke("UpdateDeliveryPreferences", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndUpdateDeliveryPreferences(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdateDeliveryPreferences", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// This operation takes PatientDetails rather than a dedicated preferences type; it goes in
        /// slot 1.
        /// </summary>
        public System.IAsyncResult BeginUpdateContactPreferences(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = personalDetails;
            System.IAsyncResult _result = base.BeginInvoke("UpdateContactPreferences", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndUpdateContactPreferences(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdateContactPreferences", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Unlike most operations here, this one sends no SecurityCredentials, only a boxed int
        /// patientId and a boxed bool isExempt.
        /// </summary>
        public System.IAsyncResult BeginUpdateIsExempt(int patientId, bool isExempt, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = patientId;
            _args[1] = isExempt;
            System.IAsyncResult _result = base.BeginInvoke("UpdateIsExempt", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// This operation's reply is cast to RepeatsResult rather than BaseResult.
        /// </summary>
        public RepeatsAppService.Models.Results.RepeatsResult EndUpdateIsExempt(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.RepeatsResult _result = ((RepeatsAppService.Models.Results.RepeatsResult)(base.EndInvoke("UpdateIsExempt", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Three positional string-bearing arguments: session details, postcode and id, in that
        /// order.
        /// </summary>
        public System.IAsyncResult BeginLookupAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, string id, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = sessionDetails;
            _args[1] = postcode;
            _args[2] = id;
            System.IAsyncResult _result = base.BeginInvoke("LookupAddress", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The reply is cast to AddressResult.
        /// </summary>
        public RepeatsAppService.Models.Results.AddressResult EndLookupAddress(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.AddressResult _result = ((RepeatsAppService.Models.Results.AddressResult)(base.EndInvoke("LookupAddress", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// lastId is the only value sent besides the session details; the reply is also an
        /// AddressResult.
        /// </summary>
        public System.IAsyncResult BeginLookupAddressById(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string lastId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = lastId;
            System.IAsyncResult _result = base.BeginInvoke("LookupAddressById", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.AddressResult EndLookupAddressById(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.AddressResult _result = ((RepeatsAppService.Models.Results.AddressResult)(base.EndInvoke("LookupAddressById", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details only; the reply type is AddressResult, as for both lookup operations.
        /// </summary>
        public System.IAsyncResult BeginGetAddressList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("GetAddressList", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.AddressResult EndGetAddressList(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.AddressResult _result = ((RepeatsAppService.Models.Results.AddressResult)(base.EndInvoke("GetAddressList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// An Address model is sent in slot 1 as addressDetails.
        /// </summary>
        public System.IAsyncResult BeginAddAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Address addressDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = addressDetails;
            System.IAsyncResult _result = base.BeginInvoke("AddAddress", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndAddAddress(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("AddAddress", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// addressId is a Guid, boxed into slot 1.
        /// </summary>
        public System.IAsyncResult BeginDeleteAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid addressId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = addressId;
            System.IAsyncResult _result = base.BeginInvoke("DeleteAddress", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndDeleteAddress(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("DeleteAddress", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details only, under the name "GetExemptionTypes".
        /// </summary>
        public System.IAsyncResult BeginGetExemptionTypes(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("GetExemptionTypes", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.ExemptionTypesResult EndGetExemptionTypes(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.ExemptionTypesResult _result = ((RepeatsAppService.Models.Results.ExemptionTypesResult)(base.EndInvoke("GetExemptionTypes", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details only; the reply is cast to ExemptionsResult.
        /// </summary>
        public System.IAsyncResult BeginGetExemptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("GetExemptions", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.ExemptionsResult EndGetExemptions(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.ExemptionsResult _result = ((RepeatsAppService.Models.Results.ExemptionsResult)(base.EndInvoke("GetExemptions", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// An Exemption model is sent in slot 1. The reply is a BaseResult.
        /// </summary>
        public System.IAsyncResult BeginAddExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = exemptionDetails;
            System.IAsyncResult _result = base.BeginInvoke("AddExemption", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndAddExemption(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("AddExemption", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Sends the same two arguments as AddExemption under the name "AddExemptionV2". Its End
        /// method expects an ExemptionsResult instead of a BaseResult.
        /// </summary>
        public System.IAsyncResult BeginAddExemptionV2(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = exemptionDetails;
            System.IAsyncResult _result = base.BeginInvoke("AddExemptionV2", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The cast to ExemptionsResult must match what the "AddExemptionV2" operation returns.
        /// </summary>
        public RepeatsAppService.Models.Results.ExemptionsResult EndAddExemptionV2(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.ExemptionsResult _result = ((RepeatsAppService.Models.Results.ExemptionsResult)(base.EndInvoke("AddExemptionV2", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// exemptionId is an int, boxed into slot 1.
        /// </summary>
        public System.IAsyncResult BeginDeleteExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int exemptionId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = exemptionId;
            System.IAsyncResult _result = base.BeginInvoke("DeleteExemption", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndDeleteExemption(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("DeleteExemption", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// The Exemption model goes in slot 1, as in the two add operations.
        /// </summary>
        public System.IAsyncResult BeginUpdateExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = exemptionDetails;
            System.IAsyncResult _result = base.BeginInvoke("UpdateExemption", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndUpdateExemption(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdateExemption", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details only; the reply is cast to NotificationResult.
        /// </summary>
        public System.IAsyncResult BeginGetNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("GetNotifications", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.NotificationResult EndGetNotifications(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.NotificationResult _result = ((RepeatsAppService.Models.Results.NotificationResult)(base.EndInvoke("GetNotifications", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Four positional arguments: session details, deviceId, pushKey and the boxed bool
        /// recievePush, whose name is spelled as it stands. Their order must follow the operation's
        /// parameter order.
        /// </summary>
        public System.IAsyncResult BeginRegisterForNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = sessionDetails;
            _args[1] = deviceId;
            _args[2] = pushKey;
            _args[3] = recievePush;
            System.IAsyncResult _result = base.BeginInvoke("RegisterForNotifications", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndRegisterForNotifications(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("RegisterForNotifications", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// A Notification model is sent in slot 1.
        /// </summary>
        public System.IAsyncResult BeginUpdateNotificationStatus(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Notification notification, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = notification;
            System.IAsyncResult _result = base.BeginInvoke("UpdateNotificationStatus", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndUpdateNotificationStatus(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("UpdateNotificationStatus", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Session details only; the reply is cast to PatientDeviceLinkResult.
        /// </summary>
        public System.IAsyncResult BeginGetRememberedAccounts(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = sessionDetails;
            System.IAsyncResult _result = base.BeginInvoke("GetRememberedAccounts", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.PatientDeviceLinkResult EndGetRememberedAccounts(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.PatientDeviceLinkResult _result = ((RepeatsAppService.Models.Results.PatientDeviceLinkResult)(base.EndInvoke("GetRememberedAccounts", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Three arguments in order: session details, a boxed int patientId and deviceId.
        /// </summary>
        public System.IAsyncResult BeginForgetAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int patientId, string deviceId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = sessionDetails;
            _args[1] = patientId;
            _args[2] = deviceId;
            System.IAsyncResult _result = base.BeginInvoke("ForgetAccount", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndForgetAccount(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("ForgetAccount", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Only a boxed int notificationId is sent, with no SecurityCredentials.
        /// </summary>
        public System.IAsyncResult BeginNotificationReceived(int notificationId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = notificationId;
            System.IAsyncResult _result = base.BeginInvoke("NotificationReceived", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndNotificationReceived(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("NotificationReceived", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// fetchOTC is a Nullable&lt;bool&gt;. With no value it sends a null reference; otherwise
        /// it sends the boxed bool.
        /// </summary>
        public System.IAsyncResult BeginGetOrdersList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<bool> fetchOTC, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = fetchOTC;
            System.IAsyncResult _result = base.BeginInvoke("GetOrdersList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The reply is cast to OrdersResult.
        /// </summary>
        public RepeatsAppService.Models.Results.OrdersResult EndGetOrdersList(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.OrdersResult _result = ((RepeatsAppService.Models.Results.OrdersResult)(base.EndInvoke("GetOrdersList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// A NewOrder model is sent in slot 1; the reply is a BaseResult.
        /// </summary>
        public System.IAsyncResult BeginCreateOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = orderDetails;
            System.IAsyncResult _result = base.BeginInvoke("CreateOrder", _args, callback, asyncState);
            return _result;
        }
        
        public RepeatsAppService.Models.Results.BaseResult EndCreateOrder(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.BaseResult _result = ((RepeatsAppService.Models.Results.BaseResult)(base.EndInvoke("CreateOrder", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Takes the same arguments as CreateOrder under the name "CreateOrderWithOTC", but its End
        /// method expects a RequestResult.
        /// </summary>
        public System.IAsyncResult BeginCreateOrderWithOTC(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = orderDetails;
            System.IAsyncResult _result = base.BeginInvoke("CreateOrderWithOTC", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// The cast to RequestResult must match the reply type of "CreateOrderWithOTC".
        /// </summary>
        public RepeatsAppService.Models.Results.RequestResult EndCreateOrderWithOTC(System.IAsyncResult result) {
            object[] _args = new object[0];
            RepeatsAppService.Models.Results.RequestResult _result = ((RepeatsAppService.Models.Results.RequestResult)(base.EndInvoke("CreateOrderWithOTC", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// xmlMsgId is a string sent in slot 1 after the session details, and the call starts under
        /// the name "CancelOrder".
        /// </summary>
        public System.IAsyncResult BeginCancelOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string xmlMsgId, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = sessionDetails;
            _args[1] = xmlMsgId;
            System.IAsyncResult _result = base.BeginInvoke("CancelOrder", _args, callback, asyncState);
            return _result;
        }
    }
}
}

#pragma warning restore 1591
