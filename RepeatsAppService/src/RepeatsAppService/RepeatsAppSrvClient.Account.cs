/*
 * Gives the RepeatsAppSrv service proxy event-based asynchronous versions of its account
 * operations, built on the Begin/End pair each operation exposes. A public XxxAsync method packs
 * its arguments into an object array and hands three cached delegates to ClientBase.InvokeAsync.
 * OnBeginXxx unpacks the array and starts the call through the explicit IRepeatsAppSrv.BeginXxx,
 * which forwards to the channel. OnEndXxx finishes it through EndXxx and wraps the single result
 * in an array, and OnXxxCompleted turns the completion state into typed event args and raises
 * XxxCompleted. The only state shared between calls is the per-operation delegate fields, each
 * filled on first use, and the array positions must agree between packing and unpacking.
 */
namespace RepeatsAppService {
public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
    
    /// <summary>
    /// End step that InvokeAsync runs once the Logout request finishes; any fault from EndLogout is
    /// caught by InvokeAsync and reported as the completion's Error instead of escaping to the
    /// caller.
    /// </summary>
    private object[] OnEndLogout(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndLogout(result);
            // The BaseResult goes into a one-element array because InvokeAsync carries results as
            // object[]; that same array reaches OnLogoutCompleted as e.Results.
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// InvokeAsync posts this callback through the synchronization context captured when
    /// LogoutAsync was called, so handlers normally run on that context, for example a UI thread.
    /// </summary>
    private void OnLogoutCompleted(object state) {
            // With no subscriber, the result and any error are dropped without notice.
            if ((this.LogoutCompleted != null)) {
                // InvokeAsync always passes an InvokeAsyncCompletedEventArgs as the state object,
                // so this cast holds for every completion.
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are carried through so a handler can tell failure
                // from success and match the event to the userState it supplied.
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Passes a null userState, which leaves handlers no token for telling overlapping Logout calls
    /// apart.
    /// </summary>
    public void LogoutAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.LogoutAsync(sessionDetails, null);
        }
    
    /// <summary>
    /// Returns at once; the outcome arrives only through LogoutCompleted, so a handler must be
    /// attached by the time the call completes. userState is echoed back in the event args and may
    /// be null.
    /// </summary>
    public void LogoutAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            // Each of the three delegates is created on the first Logout call and kept in its
            // field, so later calls reuse the same instances.
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            // The one-element array is the only way sessionDetails reaches the begin delegate;
            // InvokeAsync then wires the end and completed delegates to this call's asynchronous
            // operation.
            base.InvokeAsync(this.onBeginLogoutDelegate, new object[] {
                        sessionDetails}, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Explicit interface member, kept out of ordinary IntelliSense listings by
    /// EditorBrowsableState.Advanced; it forwards to the channel proxy, and the IAsyncResult it
    /// returns must later go to EndForgotPassword.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginForgotPassword(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string email, System.DateTime dateOfBirth, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginForgotPassword(sessionDetails, email, dateOfBirth, callback, asyncState);
        }
    
    /// <summary>
    /// Completes the call started by BeginForgotPassword; faults from the service call surface
    /// here, not at Begin.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndForgotPassword(System.IAsyncResult result) {
            return base.Channel.EndForgotPassword(result);
        }
    
    /// <summary>
    /// Begin step for ForgotPasswordAsync; the casts depend on the order sessionDetails, email,
    /// dateOfBirth used when the array was built, and a mismatch throws InvalidCastException.
    /// </summary>
    private System.IAsyncResult OnBeginForgotPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string email = ((string)(inValues[1]));
            // Index 2 always holds a boxed DateTime taken from ForgotPasswordAsync's parameter, so
            // this unboxing never meets null.
            System.DateTime dateOfBirth = ((System.DateTime)(inValues[2]));
            // Casting to the interface is how the explicit BeginForgotPassword is reached, since
            // explicit members cannot be called on this directly.
            return ((IRepeatsAppSrv)(this)).BeginForgotPassword(sessionDetails, email, dateOfBirth, callback, asyncState);
        }
    
    /// <summary>
    /// Wraps the ForgotPassword BaseResult in the one-element array InvokeAsync expects as results.
    /// </summary>
    private object[] OnEndForgotPassword(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndForgotPassword(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Raises ForgotPasswordCompleted on the context captured at the start of the call; without
    /// subscribers the outcome is discarded.
    /// </summary>
    private void OnForgotPasswordCompleted(object state) {
            if ((this.ForgotPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                // The event args take e.Results, the array produced by OnEndForgotPassword,
                // together with the error, cancellation flag and caller's token.
                this.ForgotPasswordCompleted(this, new ForgotPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload without userState; forwards null as the token.
    /// </summary>
    public void ForgotPasswordAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string email, System.DateTime dateOfBirth) {
            this.ForgotPasswordAsync(sessionDetails, email, dateOfBirth, null);
        }
    
    /// <summary>
    /// Sends the email and date of birth along with the session credentials. The three values
    /// travel in one array whose positions OnBeginForgotPassword reads back, so any added parameter
    /// must be appended on both sides in the same order.
    /// </summary>
    public void ForgotPasswordAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string email, System.DateTime dateOfBirth, object userState) {
            // Delegates are created lazily and cached, matching the pattern of every other
            // operation here.
            if ((this.onBeginForgotPasswordDelegate == null)) {
                this.onBeginForgotPasswordDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginForgotPassword);
            }
            if ((this.onEndForgotPasswordDelegate == null)) {
                this.onEndForgotPasswordDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndForgotPassword);
            }
            if ((this.onForgotPasswordCompletedDelegate == null)) {
                this.onForgotPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnForgotPasswordCompleted);
            }
            // Array order here, credentials then email then dateOfBirth, is the contract with
            // OnBeginForgotPassword.
            base.InvokeAsync(this.onBeginForgotPasswordDelegate, new object[] {
                        sessionDetails,
                        email,
                        dateOfBirth}, this.onEndForgotPasswordDelegate, this.onForgotPasswordCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Forwards the credentials and a PatientDetails describing the account to the channel
    /// unchanged.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginEditAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails accountDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditAccount(sessionDetails, accountDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Finishes the EditAccount call; exceptions from the service call are raised here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndEditAccount(System.IAsyncResult result) {
            return base.Channel.EndEditAccount(result);
        }
    
    /// <summary>
    /// Index 0 is the credentials and index 1 the account details, the order EditAccountAsync uses
    /// when packing.
    /// </summary>
    private System.IAsyncResult OnBeginEditAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.PatientDetails accountDetails = ((RepeatsAppService.Models.Data.PatientDetails)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginEditAccount(sessionDetails, accountDetails, callback, asyncState);
        }
    
    /// <summary>
    /// End step for EditAccount; the BaseResult is wrapped so it can pass through InvokeAsync's
    /// object[] results.
    /// </summary>
    private object[] OnEndEditAccount(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndEditAccount(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Completion callback for EditAccount, run through the captured context; nothing happens when
    /// no handler is attached.
    /// </summary>
    private void OnEditAccountCompleted(object state) {
            if ((this.EditAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.EditAccountCompleted(this, new EditAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload that supplies a null userState.
    /// </summary>
    public void EditAccountAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails accountDetails) {
            this.EditAccountAsync(sessionDetails, accountDetails, null);
        }
    
    /// <summary>
    /// Starts EditAccount without blocking; completion, including failure, is reported only through
    /// EditAccountCompleted.
    /// </summary>
    public void EditAccountAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails accountDetails, object userState) {
            if ((this.onBeginEditAccountDelegate == null)) {
                this.onBeginEditAccountDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginEditAccount);
            }
            if ((this.onEndEditAccountDelegate == null)) {
                this.onEndEditAccountDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndEditAccount);
            }
            if ((this.onEditAccountCompletedDelegate == null)) {
                this.onEditAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditAccountCompleted);
            }
            // Two arguments are packed; OnBeginEditAccount expects exactly this order.
            base.InvokeAsync(this.onBeginEditAccountDelegate, new object[] {
                        sessionDetails,
                        accountDetails}, this.onEndEditAccountDelegate, this.onEditAccountCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Unlike the other operations here, GetSaltValue takes LoginCredentials instead of
    /// SecurityCredentials and yields a SaltResult instead of a BaseResult.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginGetSaltValue(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSaltValue(credentials, callback, asyncState);
        }
    
    /// <summary>
    /// Returns the SaltResult for the call started by BeginGetSaltValue; service faults are thrown
    /// from here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.SaltResult IRepeatsAppSrv.EndGetSaltValue(System.IAsyncResult result) {
            return base.Channel.EndGetSaltValue(result);
        }
    
    /// <summary>
    /// Unpacks the single LoginCredentials value packed by GetSaltValueAsync.
    /// </summary>
    private System.IAsyncResult OnBeginGetSaltValue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.LoginCredentials credentials = ((RepeatsAppService.Models.Data.LoginCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetSaltValue(credentials, callback, asyncState);
        }
    
    /// <summary>
    /// retVal is a SaltResult; GetSaltValueCompletedEventArgs receives it inside e.Results.
    /// </summary>
    private object[] OnEndGetSaltValue(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.SaltResult retVal = ((IRepeatsAppSrv)(this)).EndGetSaltValue(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Completion callback for GetSaltValue; with no subscriber the salt result is discarded.
    /// </summary>
    private void OnGetSaltValueCompleted(object state) {
            if ((this.GetSaltValueCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSaltValueCompleted(this, new GetSaltValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload with a null userState.
    /// </summary>
    public void GetSaltValueAsync(RepeatsAppService.Models.Data.LoginCredentials credentials) {
            this.GetSaltValueAsync(credentials, null);
        }
    
    /// <summary>
    /// Asynchronous salt lookup; the SaltResult, or the error, arrives only through
    /// GetSaltValueCompleted.
    /// </summary>
    public void GetSaltValueAsync(RepeatsAppService.Models.Data.LoginCredentials credentials, object userState) {
            if ((this.onBeginGetSaltValueDelegate == null)) {
                this.onBeginGetSaltValueDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginGetSaltValue);
            }
            if ((this.onEndGetSaltValueDelegate == null)) {
                this.onEndGetSaltValueDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndGetSaltValue);
            }
            if ((this.onGetSaltValueCompletedDelegate == null)) {
                this.onGetSaltValueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSaltValueCompleted);
            }
            // credentials is the sole packed argument, read back from index 0 by
            // OnBeginGetSaltValue.
            base.InvokeAsync(this.onBeginGetSaltValueDelegate, new object[] {
                        credentials}, this.onEndGetSaltValueDelegate, this.onGetSaltValueCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Forwards ShownPopup with only the session credentials to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginShownPopup(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginShownPopup(sessionDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Completes ShownPopup; faults from the call appear here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndShownPopup(System.IAsyncResult result) {
            return base.Channel.EndShownPopup(result);
        }
    
    /// <summary>
    /// Single-argument unpacking; the array from ShownPopupAsync holds only the credentials.
    /// </summary>
    private System.IAsyncResult OnBeginShownPopup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginShownPopup(sessionDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Wraps the ShownPopup BaseResult for InvokeAsync.
    /// </summary>
    private object[] OnEndShownPopup(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndShownPopup(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Raises ShownPopupCompleted when the call finishes; skipped entirely without subscribers.
    /// </summary>
    private void OnShownPopupCompleted(object state) {
            if ((this.ShownPopupCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.ShownPopupCompleted(this, new ShownPopupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload passing a null userState.
    /// </summary>
    public void ShownPopupAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.ShownPopupAsync(sessionDetails, null);
        }
    
    /// <summary>
    /// Starts ShownPopup and returns immediately; the three delegates are built once and then
    /// reused.
    /// </summary>
    public void ShownPopupAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginShownPopupDelegate == null)) {
                this.onBeginShownPopupDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginShownPopup);
            }
            if ((this.onEndShownPopupDelegate == null)) {
                this.onEndShownPopupDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndShownPopup);
            }
            if ((this.onShownPopupCompletedDelegate == null)) {
                this.onShownPopupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnShownPopupCompleted);
            }
            // The array carries only sessionDetails.
            base.InvokeAsync(this.onBeginShownPopupDelegate, new object[] {
                        sessionDetails}, this.onEndShownPopupDelegate, this.onShownPopupCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Forwards Reviewed with the session credentials alone.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginReviewed(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReviewed(sessionDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Completes Reviewed; errors from the call are raised here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndReviewed(System.IAsyncResult result) {
            return base.Channel.EndReviewed(result);
        }
    
    /// <summary>
    /// Reads the credentials from index 0, as packed by ReviewedAsync.
    /// </summary>
    private System.IAsyncResult OnBeginReviewed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginReviewed(sessionDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Wraps the Reviewed BaseResult in a one-element array.
    /// </summary>
    private object[] OnEndReviewed(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndReviewed(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Completion callback for Reviewed; no handler means the result is lost.
    /// </summary>
    private void OnReviewedCompleted(object state) {
            if ((this.ReviewedCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.ReviewedCompleted(this, new ReviewedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload with a null userState.
    /// </summary>
    public void ReviewedAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.ReviewedAsync(sessionDetails, null);
        }
    
    /// <summary>
    /// Starts Reviewed asynchronously; the outcome comes back only as ReviewedCompleted.
    /// </summary>
    public void ReviewedAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginReviewedDelegate == null)) {
                this.onBeginReviewedDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginReviewed);
            }
            if ((this.onEndReviewedDelegate == null)) {
                this.onEndReviewedDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndReviewed);
            }
            if ((this.onReviewedCompletedDelegate == null)) {
                this.onReviewedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReviewedCompleted);
            }
            // Only sessionDetails is packed.
            base.InvokeAsync(this.onBeginReviewedDelegate, new object[] {
                        sessionDetails}, this.onEndReviewedDelegate, this.onReviewedCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Forwards the credentials and a Marketing object to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginUpdateNewsAndServices(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Marketing marketingInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateNewsAndServices(sessionDetails, marketingInfo, callback, asyncState);
        }
    
    /// <summary>
    /// Completes UpdateNewsAndServices; faults surface here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdateNewsAndServices(System.IAsyncResult result) {
            return base.Channel.EndUpdateNewsAndServices(result);
        }
    
    /// <summary>
    /// Index 0 holds the credentials and index 1 the Marketing value, matching
    /// UpdateNewsAndServicesAsync.
    /// </summary>
    private System.IAsyncResult OnBeginUpdateNewsAndServices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.Marketing marketingInfo = ((RepeatsAppService.Models.Data.Marketing)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginUpdateNewsAndServices(sessionDetails, marketingInfo, callback, asyncState);
        }
    
    /// <summary>
    /// Wraps the UpdateNewsAndServices BaseResult for InvokeAsync.
    /// </summary>
    private object[] OnEndUpdateNewsAndServices(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdateNewsAndServices(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Raises UpdateNewsAndServicesCompleted through the captured context, or does nothing without
    /// subscribers.
    /// </summary>
    private void OnUpdateNewsAndServicesCompleted(object state) {
            if ((this.UpdateNewsAndServicesCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateNewsAndServicesCompleted(this, new UpdateNewsAndServicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload supplying a null userState.
    /// </summary>
    public void UpdateNewsAndServicesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Marketing marketingInfo) {
            this.UpdateNewsAndServicesAsync(sessionDetails, marketingInfo, null);
        }
    
    /// <summary>
    /// Starts UpdateNewsAndServices without blocking; the result is reported only by its completed
    /// event.
    /// </summary>
    public void UpdateNewsAndServicesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Marketing marketingInfo, object userState) {
            if ((this.onBeginUpdateNewsAndServicesDelegate == null)) {
                this.onBeginUpdateNewsAndServicesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginUpdateNewsAndServices);
            }
            if ((this.onEndUpdateNewsAndServicesDelegate == null)) {
                this.onEndUpdateNewsAndServicesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndUpdateNewsAndServices);
            }
            if ((this.onUpdateNewsAndServicesCompletedDelegate == null)) {
                this.onUpdateNewsAndServicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateNewsAndServicesCompleted);
            }
            // Credentials first, marketingInfo second; OnBeginUpdateNewsAndServices casts in that
            // order.
            base.InvokeAsync(this.onBeginUpdateNewsAndServicesDelegate, new object[] {
                        sessionDetails,
                        marketingInfo}, this.onEndUpdateNewsAndServicesDelegate, this.onUpdateNewsAndServicesCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Forwards the credentials and a PatientDetails to the channel; EditAccount and
    /// UpdateContactPreferences take the same pair of types.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginUpdatePersonalDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdatePersonalDetails(sessionDetails, personalDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Completes UpdatePersonalDetails; service errors are thrown here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdatePersonalDetails(System.IAsyncResult result) {
            return base.Channel.EndUpdatePersonalDetails(result);
        }
    
    /// <summary>
    /// Casts index 0 to SecurityCredentials and index 1 to PatientDetails, the order
    /// UpdatePersonalDetailsAsync packs them.
    /// </summary>
    private System.IAsyncResult OnBeginUpdatePersonalDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.PatientDetails personalDetails = ((RepeatsAppService.Models.Data.PatientDetails)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginUpdatePersonalDetails(sessionDetails, personalDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Wraps the UpdatePersonalDetails BaseResult.
    /// </summary>
    private object[] OnEndUpdatePersonalDetails(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdatePersonalDetails(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Completion callback for UpdatePersonalDetails; dropped without subscribers.
    /// </summary>
    private void OnUpdatePersonalDetailsCompleted(object state) {
            if ((this.UpdatePersonalDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdatePersonalDetailsCompleted(this, new UpdatePersonalDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload passing null as userState.
    /// </summary>
    public void UpdatePersonalDetailsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails) {
            this.UpdatePersonalDetailsAsync(sessionDetails, personalDetails, null);
        }
    
    /// <summary>
    /// Starts UpdatePersonalDetails asynchronously; success or failure is reported through
    /// UpdatePersonalDetailsCompleted.
    /// </summary>
    public void UpdatePersonalDetailsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, object userState) {
            if ((this.onBeginUpdatePersonalDetailsDelegate == null)) {
                this.onBeginUpdatePersonalDetailsDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginUpdatePersonalDetails);
            }
            if ((this.onEndUpdatePersonalDetailsDelegate == null)) {
                this.onEndUpdatePersonalDetailsDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndUpdatePersonalDetails);
            }
            if ((this.onUpdatePersonalDetailsCompletedDelegate == null)) {
                this.onUpdatePersonalDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatePersonalDetailsCompleted);
            }
            // Two-element array, credentials then personalDetails.
            base.InvokeAsync(this.onBeginUpdatePersonalDetailsDelegate, new object[] {
                        sessionDetails,
                        personalDetails}, this.onEndUpdatePersonalDetailsDelegate, this.onUpdatePersonalDetailsCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Forwards the credentials and a DeliveryPreferences object, passed as deliveryPrefernces, to
    /// the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginUpdateDeliveryPreferences(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.DeliveryPreferences deliveryPrefernces, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDeliveryPreferences(sessionDetails, deliveryPrefernces, callback, asyncState);
        }
    
    /// <summary>
    /// Completes UpdateDeliveryPreferences; faults from the call appear here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdateDeliveryPreferences(System.IAsyncResult result) {
            return base.Channel.EndUpdateDeliveryPreferences(result);
        }
    
    /// <summary>
    /// Index 1 must hold a DeliveryPreferences, as packed by UpdateDeliveryPreferencesAsync.
    /// </summary>
    private System.IAsyncResult OnBeginUpdateDeliveryPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.DeliveryPreferences deliveryPrefernces = ((RepeatsAppService.Models.Data.DeliveryPreferences)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginUpdateDeliveryPreferences(sessionDetails, deliveryPrefernces, callback, asyncState);
        }
    
    /// <summary>
    /// Wraps the UpdateDeliveryPreferences BaseResult for InvokeAsync.
    /// </summary>
    private object[] OnEndUpdateDeliveryPreferences(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdateDeliveryPreferences(result);
            return new object[] {
                    retVal};
        }
    
    /// <summary>
    /// Raises UpdateDeliveryPreferencesCompleted when the call finishes; nothing runs without a
    /// handler.
    /// </summary>
    private void OnUpdateDeliveryPreferencesCompleted(object state) {
            if ((this.UpdateDeliveryPreferencesCompleted != null)) {
                System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDeliveryPreferencesCompleted(this, new UpdateDeliveryPreferencesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    
    /// <summary>
    /// Overload with a null userState.
    /// </summary>
    public void UpdateDeliveryPreferencesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.DeliveryPreferences deliveryPrefernces) {
            this.UpdateDeliveryPreferencesAsync(sessionDetails, deliveryPrefernces, null);
        }
    
    /// <summary>
    /// Starts UpdateDeliveryPreferences without blocking; the three delegates are cached on first
    /// use.
    /// </summary>
    public void UpdateDeliveryPreferencesAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.DeliveryPreferences deliveryPrefernces, object userState) {
            if ((this.onBeginUpdateDeliveryPreferencesDelegate == null)) {
                this.onBeginUpdateDeliveryPreferencesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginUpdateDeliveryPreferences);
            }
            if ((this.onEndUpdateDeliveryPreferencesDelegate == null)) {
                this.onEndUpdateDeliveryPreferencesDelegate = new System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate(this.OnEndUpdateDeliveryPreferences);
            }
            if ((this.onUpdateDeliveryPreferencesCompletedDelegate == null)) {
                this.onUpdateDeliveryPreferencesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeliveryPreferencesCompleted);
            }
            // Credentials then deliveryPrefernces, the order OnBeginUpdateDeliveryPreferences
            // casts.
            base.InvokeAsync(this.onBeginUpdateDeliveryPreferencesDelegate, new object[] {
                        sessionDetails,
                        deliveryPrefernces}, this.onEndUpdateDeliveryPreferencesDelegate, this.onUpdateDeliveryPreferencesCompletedDelegate, userState);
        }
    
    /// <summary>
    /// Takes a PatientDetails, not a separate preferences type, and forwards it with the
    /// credentials to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult IRepeatsAppSrv.BeginUpdateContactPreferences(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateContactPreferences(sessionDetails, personalDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Completes UpdateContactPreferences; service faults are raised here.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdateContactPreferences(System.IAsyncResult result) {
            return base.Channel.EndUpdateContactPreferences(result);
        }
    
    /// <summary>
    /// Index 0 is the credentials and index 1 the PatientDetails, the order this operation's begin
    /// step expects.
    /// </summary>
    private System.IAsyncResult OnBeginUpdateContactPreferences(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.PatientDetails personalDetails = ((RepeatsAppService.Models.Data.PatientDetails)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginUpdateContactPreferences(sessionDetails, personalDetails, callback, asyncState);
        }
    
    /// <summary>
    /// Completes UpdateContactPreferences through the interface and wraps its BaseResult in the
    /// one-element array InvokeAsync carries as results.
    /// </summary>
    private object[] OnEndUpdateContactPreferences(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdateContactPreferences(result);
            return new object[] {
                    retVal};
        }
}
}
