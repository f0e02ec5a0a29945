/*
 * Exposes the repeats service contract in two styles: raw Begin/End pairs that forward straight to
 * the WCF channel, and event-based XxxAsync methods that report back through XxxCompleted events.
 * For each operation with an XxxAsync method, that method lazily caches three delegates and hands
 * them, with the arguments packed into an object array, to ClientBase.InvokeAsync. OnBeginXxx
 * unpacks the array and calls the explicit Begin method, OnEndXxx wraps the End result in a
 * one-element array, and OnXxxCompleted turns the posted state into typed event args and raises
 * the event. The array positions used when packing must match those read when unpacking. Compiler
 * warning CS1591, for public members without XML doc comments, is suppressed here and restored at
 * the end.
 */
#pragma warning disable 1591

namespace RepeatsAppService {
    
    public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
        
        /// <summary>
        /// Each of these completion events has its own args type named after its operation, so a
        /// handler written for one operation cannot be attached to another.
        /// </summary>
        public event System.EventHandler<GetRepeatsListCompletedEventArgs> GetRepeatsListCompleted;
        
        public event System.EventHandler<GetOTCListCompletedEventArgs> GetOTCListCompleted;
        
        public event System.EventHandler<AddRepeatItemCompletedEventArgs> AddRepeatItemCompleted;
        
        public event System.EventHandler<DeleteRepeatItemCompletedEventArgs> DeleteRepeatItemCompleted;
        
        public event System.EventHandler<GetHrtItemsCompletedEventArgs> GetHrtItemsCompleted;
        
        public event System.EventHandler<LookupSurgeryCompletedEventArgs> LookupSurgeryCompleted;
        
        public event System.EventHandler<ChangeSurgeryCompletedEventArgs> ChangeSurgeryCompleted;
        
        public event System.EventHandler<PingCompletedEventArgs> PingCompleted;
        
        /// <summary>
        /// SessionDataCompleted, OpenCompleted and CloseCompleted use plain
        /// AsyncCompletedEventArgs, which carries only Error, Cancelled and UserState and no result
        /// payload.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SessionDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this from IntelliSense by default. Because the
        /// method is implemented explicitly, it can only be called through an IRepeatsAppSrv
        /// reference, which is why OnBeginCheckVersion casts this to the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginCheckVersion(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string versionNumber, System.AsyncCallback callback, object asyncState) {
            // Forwards unchanged to the channel, which invokes callback when the call finishes and
            // exposes asyncState on the returned IAsyncResult.
            return base.Channel.BeginCheckVersion(sessionDetails, versionNumber, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult from the matching BeginCheckVersion. The channel's End
        /// call waits for the reply if it has not arrived yet and rethrows any fault or
        /// communication error raised by the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.VersionResults IRepeatsAppSrv.EndCheckVersion(System.IAsyncResult result) {
            return base.Channel.EndCheckVersion(result);
        }
        
        /// <summary>
        /// BeginOperationDelegate target for InvokeAsync. inValues is the array built in
        /// CheckVersionAsync, so index 0 must hold the credentials and index 1 the version string.
        /// If that order were swapped there, these casts would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginCheckVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string versionNumber = ((string)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginCheckVersion(sessionDetails, versionNumber, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate target. It returns the VersionResults as a one-element array, which
        /// InvokeAsync later hands to OnCheckVersionCompleted as e.Results. If EndCheckVersion
        /// throws, InvokeAsync catches the exception and reports it as e.Error instead of letting
        /// it escape.
        /// </summary>
        private object[] OnEndCheckVersion(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.VersionResults retVal = ((IRepeatsAppSrv)(this)).EndCheckVersion(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// SendOrPostCallback that InvokeAsync posts through the AsyncOperation it captured, so it
        /// runs on the caller's SynchronizationContext when one existed, such as a UI thread. With
        /// no subscribers, the outcome, including any error, is simply not reported.
        /// </summary>
        private void OnCheckVersionCompleted(object state) {
            if ((this.CheckVersionCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that ClientBase posts, which is
                // what lets this cast succeed.
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                // The sender is this proxy instance, so a single handler shared by several clients
                // can tell them apart by checking sender.
                this.CheckVersionCompleted(this, new CheckVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that uses a null userState, so e.UserState is null in the completion event and
        /// overlapping calls can only be told apart by their results.
        /// </summary>
        public void CheckVersionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string versionNumber) {
            this.CheckVersionAsync(sessionDetails, versionNumber, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and kept in fields, so later calls reuse
        /// the same instances instead of allocating new ones. The method returns at once, and the
        /// outcome arrives later through CheckVersionCompleted.
        /// </summary>
        public void CheckVersionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string versionNumber, object userState) {
            if ((this.onBeginCheckVersionDelegate == null)) {
                this.onBeginCheckVersionDelegate = new BeginOperationDelegate(this.OnBeginCheckVersion);
            }
            if ((this.onEndCheckVersionDelegate == null)) {
                this.onEndCheckVersionDelegate = new EndOperationDelegate(this.OnEndCheckVersion);
            }
            if ((this.onCheckVersionCompletedDelegate == null)) {
                this.onCheckVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckVersionCompleted);
            }
            // Arguments are boxed into an array in parameter order. For example, (creds, v)
            // becomes { creds, v }, which OnBeginCheckVersion reads back as inValues[0] and
            // inValues[1].
            base.InvokeAsync(this.onBeginCheckVersionDelegate, new object[] {
                        sessionDetails,
                        versionNumber}, this.onEndCheckVersionDelegate, this.onCheckVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike CheckVersion, this operation takes LoginCredentials instead of
        /// SecurityCredentials, and its End method returns a TempSessionResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginCreateTempSession(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateTempSession(credentials, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.TempSessionResult IRepeatsAppSrv.EndCreateTempSession(System.IAsyncResult result) {
            return base.Channel.EndCreateTempSession(result);
        }
        
        /// <summary>
        /// Only one argument travels through the array, so inValues has length 1 and only index 0
        /// is read.
        /// </summary>
        private System.IAsyncResult OnBeginCreateTempSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.LoginCredentials credentials = ((RepeatsAppService.Models.Data.LoginCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginCreateTempSession(credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the TempSessionResult in a one-element array, which becomes the results passed to
        /// CreateTempSessionCompletedEventArgs.
        /// </summary>
        private object[] OnEndCreateTempSession(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.TempSessionResult retVal = ((IRepeatsAppSrv)(this)).EndCreateTempSession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The null test skips building event args when nobody has subscribed to
        /// CreateTempSessionCompleted.
        /// </summary>
        private void OnCreateTempSessionCompleted(object state) {
            if ((this.CreateTempSessionCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateTempSessionCompleted(this, new CreateTempSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CreateTempSessionAsync(RepeatsAppService.Models.Data.LoginCredentials credentials) {
            this.CreateTempSessionAsync(credentials, null);
        }
        
        /// <summary>
        /// Uses the same lazy setup as CheckVersionAsync but with its own three fields, so no two
        /// operations share a delegate.
        /// </summary>
        public void CreateTempSessionAsync(RepeatsAppService.Models.Data.LoginCredentials credentials, object userState) {
            if ((this.onBeginCreateTempSessionDelegate == null)) {
                this.onBeginCreateTempSessionDelegate = new BeginOperationDelegate(this.OnBeginCreateTempSession);
            }
            if ((this.onEndCreateTempSessionDelegate == null)) {
                this.onEndCreateTempSessionDelegate = new EndOperationDelegate(this.OnEndCreateTempSession);
            }
            if ((this.onCreateTempSessionCompletedDelegate == null)) {
                this.onCreateTempSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateTempSessionCompleted);
            }
            // The array { credentials } is what OnBeginCreateTempSession unpacks. A null
            // credentials value is passed on as it is, because nothing on this path checks it.
            base.InvokeAsync(this.onBeginCreateTempSessionDelegate, new object[] {
                        credentials}, this.onEndCreateTempSessionDelegate, this.onCreateTempSessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same argument shape as CheckVersion, a SecurityCredentials value followed by a string,
        /// so the same two-slot packing applies.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginConfirmAuth(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfirmAuth(sessionDetails, password, callback, asyncState);
        }
        
        /// <summary>
        /// Returns only a BaseResult, the same result type as CheckSession, IsEmailInUse,
        /// EditLoginDetails and Logout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndConfirmAuth(System.IAsyncResult result) {
            return base.Channel.EndConfirmAuth(result);
        }
        
        /// <summary>
        /// Index 0 holds the session details and index 1 the password, matching the order in which
        /// ConfirmAuthAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginConfirmAuth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string password = ((string)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginConfirmAuth(sessionDetails, password, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the BaseResult from EndConfirmAuth in the one-element array that InvokeAsync
        /// carries to the completion callback.
        /// </summary>
        private object[] OnEndConfirmAuth(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndConfirmAuth(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Uses the same dispatch as OnCheckVersionCompleted, building
        /// ConfirmAuthCompletedEventArgs from the posted state.
        /// </summary>
        private void OnConfirmAuthCompleted(object state) {
            if ((this.ConfirmAuthCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.ConfirmAuthCompleted(this, new ConfirmAuthCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ConfirmAuthAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string password) {
            this.ConfirmAuthAsync(sessionDetails, password, null);
        }
        
        /// <summary>
        /// Can be called again before an earlier call completes. Each call raises its own
        /// completion event, and the userState given here comes back in e.UserState so the caller
        /// can match replies to calls.
        /// </summary>
        public void ConfirmAuthAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string password, object userState) {
            if ((this.onBeginConfirmAuthDelegate == null)) {
                this.onBeginConfirmAuthDelegate = new BeginOperationDelegate(this.OnBeginConfirmAuth);
            }
            if ((this.onEndConfirmAuthDelegate == null)) {
                this.onEndConfirmAuthDelegate = new EndOperationDelegate(this.OnEndConfirmAuth);
            }
            if ((this.onConfirmAuthCompletedDelegate == null)) {
                this.onConfirmAuthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConfirmAuthCompleted);
            }
            // The password sits in this array only until OnBeginConfirmAuth unpacks it and passes
            // it to the channel.
            base.InvokeAsync(this.onBeginConfirmAuthDelegate, new object[] {
                        sessionDetails,
                        password}, this.onEndConfirmAuthDelegate, this.onConfirmAuthCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the session details alone, with no other arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginCheckSession(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckSession(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndCheckSession(System.IAsyncResult result) {
            return base.Channel.EndCheckSession(result);
        }
        
        /// <summary>
        /// Unpacks a single argument. inValues[0] must be a SecurityCredentials or null, because
        /// casting a null element to a reference type yields null without an error.
        /// </summary>
        private System.IAsyncResult OnBeginCheckSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginCheckSession(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Produces the results array for CheckSessionCompletedEventArgs.
        /// </summary>
        private object[] OnEndCheckSession(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndCheckSession(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs only after InvokeAsync has called OnEndCheckSession, so e.Results or e.Error
        /// already reflect the finished call.
        /// </summary>
        private void OnCheckSessionCompleted(object state) {
            if ((this.CheckSessionCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckSessionCompleted(this, new CheckSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckSessionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.CheckSessionAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Gives CheckSession its own delegate fields and then starts the call through InvokeAsync.
        /// </summary>
        public void CheckSessionAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginCheckSessionDelegate == null)) {
                this.onBeginCheckSessionDelegate = new BeginOperationDelegate(this.OnBeginCheckSession);
            }
            if ((this.onEndCheckSessionDelegate == null)) {
                this.onEndCheckSessionDelegate = new EndOperationDelegate(this.OnEndCheckSession);
            }
            if ((this.onCheckSessionCompletedDelegate == null)) {
                this.onCheckSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckSessionCompleted);
            }
            // The single-element array matches the one-index read in OnBeginCheckSession.
            base.InvokeAsync(this.onBeginCheckSessionDelegate, new object[] {
                        sessionDetails}, this.onEndCheckSessionDelegate, this.onCheckSessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// patientTypeId is a nullable byte, so null is an accepted value and is passed to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetHowHearOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<byte> patientTypeId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHowHearOptions(sessionDetails, patientTypeId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.HowDidYouHearResult IRepeatsAppSrv.EndGetHowHearOptions(System.IAsyncResult result) {
            return base.Channel.EndGetHowHearOptions(result);
        }
        
        /// <summary>
        /// Reads the session details from index 0 and the nullable byte from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetHowHearOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            // Unboxing to byte? succeeds in both cases. A boxed byte such as 3 gives HasValue true
            // and Value 3, and a null element gives HasValue false.
            System.Nullable<byte> patientTypeId = ((System.Nullable<byte>)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginGetHowHearOptions(sessionDetails, patientTypeId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the HowDidYouHearResult in the array delivered as e.Results.
        /// </summary>
        private object[] OnEndGetHowHearOptions(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.HowDidYouHearResult retVal = ((IRepeatsAppSrv)(this)).EndGetHowHearOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetHowHearOptionsCompleted with the outcome of the finished call, if any handler
        /// is attached.
        /// </summary>
        private void OnGetHowHearOptionsCompleted(object state) {
            if ((this.GetHowHearOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHowHearOptionsCompleted(this, new GetHowHearOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHowHearOptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<byte> patientTypeId) {
            this.GetHowHearOptionsAsync(sessionDetails, patientTypeId, null);
        }
        
        /// <summary>
        /// Follows the standard setup, keeping the three cached delegates in fields specific to
        /// this operation.
        /// </summary>
        public void GetHowHearOptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<byte> patientTypeId, object userState) {
            if ((this.onBeginGetHowHearOptionsDelegate == null)) {
                this.onBeginGetHowHearOptionsDelegate = new BeginOperationDelegate(this.OnBeginGetHowHearOptions);
            }
            if ((this.onEndGetHowHearOptionsDelegate == null)) {
                this.onEndGetHowHearOptionsDelegate = new EndOperationDelegate(this.OnEndGetHowHearOptions);
            }
            if ((this.onGetHowHearOptionsCompletedDelegate == null)) {
                this.onGetHowHearOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHowHearOptionsCompleted);
            }
            // Boxing patientTypeId turns a null byte? into a null array element and a set value
            // into a boxed byte. These are the two cases OnBeginGetHowHearOptions unboxes.
            base.InvokeAsync(this.onBeginGetHowHearOptionsDelegate, new object[] {
                        sessionDetails,
                        patientTypeId}, this.onEndGetHowHearOptionsDelegate, this.onGetHowHearOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes an email string alongside the session details and returns a BaseResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginIsEmailInUse(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string emailAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsEmailInUse(sessionDetails, emailAddress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndIsEmailInUse(System.IAsyncResult result) {
            return base.Channel.EndIsEmailInUse(result);
        }
        
        /// <summary>
        /// emailAddress is taken from index 1 exactly as given. The proxy does no format check or
        /// trimming.
        /// </summary>
        private System.IAsyncResult OnBeginIsEmailInUse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string emailAddress = ((string)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginIsEmailInUse(sessionDetails, emailAddress, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the BaseResult from EndIsEmailInUse for delivery to the completion callback.
        /// </summary>
        private object[] OnEndIsEmailInUse(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndIsEmailInUse(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises IsEmailInUseCompleted with the outcome, if any handler is attached.
        /// </summary>
        private void OnIsEmailInUseCompleted(object state) {
            if ((this.IsEmailInUseCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.IsEmailInUseCompleted(this, new IsEmailInUseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsEmailInUseAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string emailAddress) {
            this.IsEmailInUseAsync(sessionDetails, emailAddress, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's cached delegates and starts the call through
        /// InvokeAsync.
        /// </summary>
        public void IsEmailInUseAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string emailAddress, object userState) {
            if ((this.onBeginIsEmailInUseDelegate == null)) {
                this.onBeginIsEmailInUseDelegate = new BeginOperationDelegate(this.OnBeginIsEmailInUse);
            }
            if ((this.onEndIsEmailInUseDelegate == null)) {
                this.onEndIsEmailInUseDelegate = new EndOperationDelegate(this.OnEndIsEmailInUse);
            }
            if ((this.onIsEmailInUseCompletedDelegate == null)) {
                this.onIsEmailInUseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsEmailInUseCompleted);
            }
            // Session details go in slot 0 and the email in slot 1, the same order
            // OnBeginIsEmailInUse reads them.
            base.InvokeAsync(this.onBeginIsEmailInUseDelegate, new object[] {
                        sessionDetails,
                        emailAddress}, this.onEndIsEmailInUseDelegate, this.onIsEmailInUseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Needs only the session details and returns an EarlyOrderReasonResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetEarlyOrderOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEarlyOrderOptions(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.EarlyOrderReasonResult IRepeatsAppSrv.EndGetEarlyOrderOptions(System.IAsyncResult result) {
            return base.Channel.EndGetEarlyOrderOptions(result);
        }
        
        /// <summary>
        /// Unpacks the one argument from inValues[0].
        /// </summary>
        private System.IAsyncResult OnBeginGetEarlyOrderOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetEarlyOrderOptions(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the EarlyOrderReasonResult in a one-element array.
        /// </summary>
        private object[] OnEndGetEarlyOrderOptions(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.EarlyOrderReasonResult retVal = ((IRepeatsAppSrv)(this)).EndGetEarlyOrderOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetEarlyOrderOptionsCompleted with typed event args built from the posted state.
        /// </summary>
        private void OnGetEarlyOrderOptionsCompleted(object state) {
            if ((this.GetEarlyOrderOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEarlyOrderOptionsCompleted(this, new GetEarlyOrderOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEarlyOrderOptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetEarlyOrderOptionsAsync(sessionDetails, null);
        }
        
        /// <summary>
        /// Creates this operation's three delegates on first use, then starts the call.
        /// </summary>
        public void GetEarlyOrderOptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetEarlyOrderOptionsDelegate == null)) {
                this.onBeginGetEarlyOrderOptionsDelegate = new BeginOperationDelegate(this.OnBeginGetEarlyOrderOptions);
            }
            if ((this.onEndGetEarlyOrderOptionsDelegate == null)) {
                this.onEndGetEarlyOrderOptionsDelegate = new EndOperationDelegate(this.OnEndGetEarlyOrderOptions);
            }
            if ((this.onGetEarlyOrderOptionsCompletedDelegate == null)) {
                this.onGetEarlyOrderOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEarlyOrderOptionsCompleted);
            }
            // Packs the single argument that OnBeginGetEarlyOrderOptions unpacks.
            base.InvokeAsync(this.onBeginGetEarlyOrderOptionsDelegate, new object[] {
                        sessionDetails}, this.onEndGetEarlyOrderOptionsDelegate, this.onGetEarlyOrderOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like CreateTempSession, this takes only LoginCredentials, with no SecurityCredentials
        /// argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginLogin(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a UserDetailsResult rather than the BaseResult that several other operations
        /// return.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.UserDetailsResult IRepeatsAppSrv.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        /// <summary>
        /// Reads the LoginCredentials from index 0, the only slot LoginAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.LoginCredentials credentials = ((RepeatsAppService.Models.Data.LoginCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginLogin(credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the UserDetailsResult for LoginCompletedEventArgs.
        /// </summary>
        private object[] OnEndLogin(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.UserDetailsResult retVal = ((IRepeatsAppSrv)(this)).EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LoginCompleted on the captured context, if any handler is attached.
        /// </summary>
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(RepeatsAppService.Models.Data.LoginCredentials credentials) {
            this.LoginAsync(credentials, null);
        }
        
        /// <summary>
        /// Caches this operation's delegates and then starts the call through InvokeAsync.
        /// </summary>
        public void LoginAsync(RepeatsAppService.Models.Data.LoginCredentials credentials, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            // Builds the single-element argument array { credentials } for OnBeginLogin.
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        credentials}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes both the session details and a LoginCredentials value, so two different credential
        /// types travel in one call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginEditLoginDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditLoginDetails(sessionDetails, credentials, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndEditLoginDetails(System.IAsyncResult result) {
            return base.Channel.EndEditLoginDetails(result);
        }
        
        /// <summary>
        /// The two arguments have different types: index 0 holds SecurityCredentials and index 1
        /// holds LoginCredentials. Reversing the packing order in EditLoginDetailsAsync would make
        /// these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginEditLoginDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.LoginCredentials credentials = ((RepeatsAppService.Models.Data.LoginCredentials)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginEditLoginDetails(sessionDetails, credentials, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the BaseResult from EndEditLoginDetails in the array that InvokeAsync delivers.
        /// </summary>
        private object[] OnEndEditLoginDetails(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndEditLoginDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises EditLoginDetailsCompleted with the outcome, if any handler is attached.
        /// </summary>
        private void OnEditLoginDetailsCompleted(object state) {
            if ((this.EditLoginDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.EditLoginDetailsCompleted(this, new EditLoginDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EditLoginDetailsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.LoginCredentials credentials) {
            this.EditLoginDetailsAsync(sessionDetails, credentials, null);
        }
        
        /// <summary>
        /// Creates this operation's delegates on first use, then starts the call.
        /// </summary>
        public void EditLoginDetailsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.LoginCredentials credentials, object userState) {
            if ((this.onBeginEditLoginDetailsDelegate == null)) {
                this.onBeginEditLoginDetailsDelegate = new BeginOperationDelegate(this.OnBeginEditLoginDetails);
            }
            if ((this.onEndEditLoginDetailsDelegate == null)) {
                this.onEndEditLoginDetailsDelegate = new EndOperationDelegate(this.OnEndEditLoginDetails);
            }
            if ((this.onEditLoginDetailsCompletedDelegate == null)) {
                this.onEditLoginDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditLoginDetailsCompleted);
            }
            // Session details go in slot 0 and the credentials in slot 1, the order
            // OnBeginEditLoginDetails expects.
            base.InvokeAsync(this.onBeginEditLoginDetailsDelegate, new object[] {
                        sessionDetails,
                        credentials}, this.onEndEditLoginDetailsDelegate, this.onEditLoginDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the logout request and its callback and state to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginLogout(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(sessionDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Like EndCheckSession, this returns a BaseResult and must be given the IAsyncResult from
        /// BeginLogout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndLogout(System.IAsyncResult result) {
            return base.Channel.EndLogout(result);
        }
        
        /// <summary>
        /// Takes the session details from inValues[0] and starts the logout through the explicit
        /// interface method, using the same BeginOperationDelegate shape as the other OnBegin
        /// methods.
        /// </summary>
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginLogout(sessionDetails, callback, asyncState);
        }
    }
}
#pragma warning restore 1591
