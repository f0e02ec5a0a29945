// The completion event arguments of RepeatsAppSrvClient's XAsync/XCompleted pairs, in the shape svcutil
// generates: OnXCompleted passes the End result as results[0]. SessionData, Open and Close use
// AsyncCompletedEventArgs itself. Result rethrows a failed call's Error, as generated proxies do.
namespace RepeatsAppService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CheckVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CheckVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.VersionResults Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.VersionResults)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateTempSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateTempSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.TempSessionResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.TempSessionResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConfirmAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ConfirmAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CheckSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CheckSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetHowHearOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetHowHearOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.HowDidYouHearResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.HowDidYouHearResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IsEmailInUseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public IsEmailInUseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetEarlyOrderOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetEarlyOrderOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.EarlyOrderReasonResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.EarlyOrderReasonResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.UserDetailsResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.UserDetailsResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EditLoginDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public EditLoginDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LogoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LogoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ForgotPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ForgotPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EditAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public EditAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSaltValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSaltValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.SaltResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.SaltResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ShownPopupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ShownPopupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ReviewedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ReviewedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateNewsAndServicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateNewsAndServicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdatePersonalDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdatePersonalDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateDeliveryPreferencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateDeliveryPreferencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateContactPreferencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateContactPreferencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateIsExemptCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateIsExemptCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.RepeatsResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.RepeatsResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LookupAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LookupAddressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.AddressResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.AddressResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LookupAddressByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LookupAddressByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.AddressResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.AddressResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAddressListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAddressListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.AddressResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.AddressResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddAddressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeleteAddressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetExemptionTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetExemptionTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.ExemptionTypesResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.ExemptionTypesResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetExemptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetExemptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.ExemptionsResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.ExemptionsResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddExemptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddExemptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddExemptionV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddExemptionV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.ExemptionsResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.ExemptionsResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteExemptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeleteExemptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateExemptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateExemptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetNotificationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetNotificationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.NotificationResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.NotificationResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RegisterForNotificationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public RegisterForNotificationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateNotificationStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateNotificationStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetRememberedAccountsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetRememberedAccountsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.PatientDeviceLinkResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.PatientDeviceLinkResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ForgetAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ForgetAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class NotificationReceivedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public NotificationReceivedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetOrdersListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetOrdersListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.OrdersResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.OrdersResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateOrderWithOTCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateOrderWithOTCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.RequestResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.RequestResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CancelOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CancelOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCardDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetCardDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.CardResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.CardResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SetDefaultCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SetDefaultCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddCardSecureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddCardSecureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeleteCardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SplitOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SplitOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RegisterProspectPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public RegisterProspectPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetRemindersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetRemindersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.ReminderResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.ReminderResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddEditReminderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddEditReminderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteReminderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeleteReminderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetReminderCycleOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetReminderCycleOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.ReminderCycleResults Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.ReminderCycleResults)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdatePatientReminderCycleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdatePatientReminderCycleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPatientReminderCycleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetPatientReminderCycleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.PatientReminderCycleResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.PatientReminderCycleResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LookupMedicationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LookupMedicationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.RepeatsResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.RepeatsResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetRepeatsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetRepeatsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.RepeatsResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.RepeatsResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetOTCListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetOTCListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.OTCResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.OTCResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddRepeatItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddRepeatItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeleteRepeatItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeleteRepeatItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetHrtItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetHrtItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.HrtResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.HrtResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LookupSurgeryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LookupSurgeryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.SurgerysResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.SurgerysResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ChangeSurgeryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public ChangeSurgeryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RepeatsAppService.Models.Results.BaseResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RepeatsAppService.Models.Results.BaseResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public PingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public System.DateTime Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
}
