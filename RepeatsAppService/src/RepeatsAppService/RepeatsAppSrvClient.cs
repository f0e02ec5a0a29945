using System;
using System.Net.Http;
namespace RepeatsAppService {

[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCheckVersionDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCheckVersionDelegate;
    
    private System.Threading.SendOrPostCallback onCheckVersionCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCreateTempSessionDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCreateTempSessionDelegate;
    
    private System.Threading.SendOrPostCallback onCreateTempSessionCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginConfirmAuthDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndConfirmAuthDelegate;
    
    private System.Threading.SendOrPostCallback onConfirmAuthCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCheckSessionDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCheckSessionDelegate;
    
    private System.Threading.SendOrPostCallback onCheckSessionCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetHowHearOptionsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetHowHearOptionsDelegate;
    
    private System.Threading.SendOrPostCallback onGetHowHearOptionsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginIsEmailInUseDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndIsEmailInUseDelegate;
    
    private System.Threading.SendOrPostCallback onIsEmailInUseCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetEarlyOrderOptionsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetEarlyOrderOptionsDelegate;
    
    private System.Threading.SendOrPostCallback onGetEarlyOrderOptionsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginLoginDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndLoginDelegate;
    
    private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginEditLoginDetailsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndEditLoginDetailsDelegate;
    
    private System.Threading.SendOrPostCallback onEditLoginDetailsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginLogoutDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndLogoutDelegate;
    
    private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginForgotPasswordDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndForgotPasswordDelegate;
    
    private System.Threading.SendOrPostCallback onForgotPasswordCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginEditAccountDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndEditAccountDelegate;
    
    private System.Threading.SendOrPostCallback onEditAccountCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetSaltValueDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetSaltValueDelegate;
    
    private System.Threading.SendOrPostCallback onGetSaltValueCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginShownPopupDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndShownPopupDelegate;
    
    private System.Threading.SendOrPostCallback onShownPopupCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginReviewedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndReviewedDelegate;
    
    private System.Threading.SendOrPostCallback onReviewedCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdateNewsAndServicesDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdateNewsAndServicesDelegate;
    
    private System.Threading.SendOrPostCallback onUpdateNewsAndServicesCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdatePersonalDetailsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdatePersonalDetailsDelegate;
    
    private System.Threading.SendOrPostCallback onUpdatePersonalDetailsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdateDeliveryPreferencesDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdateDeliveryPreferencesDelegate;
    
    private System.Threading.SendOrPostCallback onUpdateDeliveryPreferencesCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdateContactPreferencesDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdateContactPreferencesDelegate;
    
    private System.Threading.SendOrPostCallback onUpdateContactPreferencesCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdateIsExemptDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdateIsExemptDelegate;
    
    private System.Threading.SendOrPostCallback onUpdateIsExemptCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginLookupAddressDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndLookupAddressDelegate;
    
    private System.Threading.SendOrPostCallback onLookupAddressCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginLookupAddressByIdDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndLookupAddressByIdDelegate;
    
    private System.Threading.SendOrPostCallback onLookupAddressByIdCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetAddressListDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetAddressListDelegate;
    
    private System.Threading.SendOrPostCallback onGetAddressListCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddAddressDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddAddressDelegate;
    
    private System.Threading.SendOrPostCallback onAddAddressCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginDeleteAddressDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndDeleteAddressDelegate;
    
    private System.Threading.SendOrPostCallback onDeleteAddressCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetExemptionTypesDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetExemptionTypesDelegate;
    
    private System.Threading.SendOrPostCallback onGetExemptionTypesCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetExemptionsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetExemptionsDelegate;
    
    private System.Threading.SendOrPostCallback onGetExemptionsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddExemptionDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddExemptionDelegate;
    
    private System.Threading.SendOrPostCallback onAddExemptionCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddExemptionV2Delegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddExemptionV2Delegate;
    
    private System.Threading.SendOrPostCallback onAddExemptionV2CompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginDeleteExemptionDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndDeleteExemptionDelegate;
    
    private System.Threading.SendOrPostCallback onDeleteExemptionCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdateExemptionDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdateExemptionDelegate;
    
    private System.Threading.SendOrPostCallback onUpdateExemptionCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetNotificationsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetNotificationsDelegate;
    
    private System.Threading.SendOrPostCallback onGetNotificationsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginRegisterForNotificationsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndRegisterForNotificationsDelegate;
    
    private System.Threading.SendOrPostCallback onRegisterForNotificationsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdateNotificationStatusDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdateNotificationStatusDelegate;
    
    private System.Threading.SendOrPostCallback onUpdateNotificationStatusCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetRememberedAccountsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetRememberedAccountsDelegate;
    
    private System.Threading.SendOrPostCallback onGetRememberedAccountsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginForgetAccountDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndForgetAccountDelegate;
    
    private System.Threading.SendOrPostCallback onForgetAccountCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginNotificationReceivedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndNotificationReceivedDelegate;
    
    private System.Threading.SendOrPostCallback onNotificationReceivedCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetOrdersListDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetOrdersListDelegate;
    
    private System.Threading.SendOrPostCallback onGetOrdersListCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCreateOrderDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCreateOrderDelegate;
    
    private System.Threading.SendOrPostCallback onCreateOrderCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCreateOrderWithOTCDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCreateOrderWithOTCDelegate;
    
    private System.Threading.SendOrPostCallback onCreateOrderWithOTCCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCancelOrderDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCancelOrderDelegate;
    
    private System.Threading.SendOrPostCallback onCancelOrderCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetCardDetailsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetCardDetailsDelegate;
    
    private System.Threading.SendOrPostCallback onGetCardDetailsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginSetDefaultCardDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndSetDefaultCardDelegate;
    
    private System.Threading.SendOrPostCallback onSetDefaultCardCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddCardDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddCardDelegate;
    
    private System.Threading.SendOrPostCallback onAddCardCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddCardSecureDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddCardSecureDelegate;
    
    private System.Threading.SendOrPostCallback onAddCardSecureCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginDeleteCardDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndDeleteCardDelegate;
    
    private System.Threading.SendOrPostCallback onDeleteCardCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCreateTokenDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCreateTokenDelegate;
    
    private System.Threading.SendOrPostCallback onCreateTokenCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginSplitOrderDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndSplitOrderDelegate;
    
    private System.Threading.SendOrPostCallback onSplitOrderCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCreateAccountDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCreateAccountDelegate;
    
    private System.Threading.SendOrPostCallback onCreateAccountCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginRegisterProspectPatientDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndRegisterProspectPatientDelegate;
    
    private System.Threading.SendOrPostCallback onRegisterProspectPatientCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetRemindersDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetRemindersDelegate;
    
    private System.Threading.SendOrPostCallback onGetRemindersCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddEditReminderDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddEditReminderDelegate;
    
    private System.Threading.SendOrPostCallback onAddEditReminderCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginDeleteReminderDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndDeleteReminderDelegate;
    
    private System.Threading.SendOrPostCallback onDeleteReminderCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetReminderCycleOptionsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetReminderCycleOptionsDelegate;
    
    private System.Threading.SendOrPostCallback onGetReminderCycleOptionsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginUpdatePatientReminderCycleDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndUpdatePatientReminderCycleDelegate;
    
    private System.Threading.SendOrPostCallback onUpdatePatientReminderCycleCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetPatientReminderCycleDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetPatientReminderCycleDelegate;
    
    private System.Threading.SendOrPostCallback onGetPatientReminderCycleCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginLookupMedicationDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndLookupMedicationDelegate;
    
    private System.Threading.SendOrPostCallback onLookupMedicationCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetRepeatsListDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetRepeatsListDelegate;
    
    private System.Threading.SendOrPostCallback onGetRepeatsListCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetOTCListDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetOTCListDelegate;
    
    private System.Threading.SendOrPostCallback onGetOTCListCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginAddRepeatItemDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndAddRepeatItemDelegate;
    
    private System.Threading.SendOrPostCallback onAddRepeatItemCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginDeleteRepeatItemDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndDeleteRepeatItemDelegate;
    
    private System.Threading.SendOrPostCallback onDeleteRepeatItemCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginGetHrtItemsDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndGetHrtItemsDelegate;
    
    private System.Threading.SendOrPostCallback onGetHrtItemsCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginLookupSurgeryDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndLookupSurgeryDelegate;
    
    private System.Threading.SendOrPostCallback onLookupSurgeryCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginChangeSurgeryDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndChangeSurgeryDelegate;
    
    private System.Threading.SendOrPostCallback onChangeSurgeryCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginPingDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndPingDelegate;
    
    private System.Threading.SendOrPostCallback onPingCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginSessionDataDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndSessionDataDelegate;
    
    private System.Threading.SendOrPostCallback onSessionDataCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginOpenDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndOpenDelegate;
    
    private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.BeginOperationDelegate onBeginCloseDelegate;
    
    private System.ServiceModel.ClientBase<IRepeatsAppSrv>.EndOperationDelegate onEndCloseDelegate;
    
    private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
    
    public RepeatsAppSrvClient() {
    }
    
#if REPEATS_CONFIG_FILE_CLIENT // left out: these take an endpoint name from a config file, which this WCF client does not read (CS1503); nothing calls them
    public RepeatsAppSrvClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public RepeatsAppSrvClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public RepeatsAppSrvClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
#endif
    
    public RepeatsAppSrvClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }

    public System.Net.CookieContainer CookieContainer {
        get {
            System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
            if ((httpCookieContainerManager != null)) {
                return httpCookieContainerManager.CookieContainer;
            }
            else {
                return null;
            }
        }
        set {
            System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
            if ((httpCookieContainerManager != null)) {
                httpCookieContainerManager.CookieContainer = value;
            }
            else {
                throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an Ht" +
                        "tpCookieContainerBindingElement.");
            }
        }
    }
    
    public event System.EventHandler<CheckVersionCompletedEventArgs> CheckVersionCompleted;
    
    public event System.EventHandler<CreateTempSessionCompletedEventArgs> CreateTempSessionCompleted;
    
    public event System.EventHandler<ConfirmAuthCompletedEventArgs> ConfirmAuthCompleted;
    
    public event System.EventHandler<CheckSessionCompletedEventArgs> CheckSessionCompleted;
    
    public event System.EventHandler<GetHowHearOptionsCompletedEventArgs> GetHowHearOptionsCompleted;
    
    public event System.EventHandler<IsEmailInUseCompletedEventArgs> IsEmailInUseCompleted;
    
    public event System.EventHandler<GetEarlyOrderOptionsCompletedEventArgs> GetEarlyOrderOptionsCompleted;
    
    public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
    
    public event System.EventHandler<EditLoginDetailsCompletedEventArgs> EditLoginDetailsCompleted;
    
    public event System.EventHandler<LogoutCompletedEventArgs> LogoutCompleted;
    
    public event System.EventHandler<ForgotPasswordCompletedEventArgs> ForgotPasswordCompleted;
    
    public event System.EventHandler<EditAccountCompletedEventArgs> EditAccountCompleted;
    
    public event System.EventHandler<GetSaltValueCompletedEventArgs> GetSaltValueCompleted;
    
    public event System.EventHandler<ShownPopupCompletedEventArgs> ShownPopupCompleted;
    
    public event System.EventHandler<ReviewedCompletedEventArgs> ReviewedCompleted;
    
    public event System.EventHandler<UpdateNewsAndServicesCompletedEventArgs> UpdateNewsAndServicesCompleted;
    
    public event System.EventHandler<UpdatePersonalDetailsCompletedEventArgs> UpdatePersonalDetailsCompleted;
    
    public event System.EventHandler<UpdateDeliveryPreferencesCompletedEventArgs> UpdateDeliveryPreferencesCompleted;
    
    public event System.EventHandler<UpdateContactPreferencesCompletedEventArgs> UpdateContactPreferencesCompleted;
    
    public event System.EventHandler<UpdateIsExemptCompletedEventArgs> UpdateIsExemptCompleted;
    
    public event System.EventHandler<LookupAddressCompletedEventArgs> LookupAddressCompleted;
    
    public event System.EventHandler<LookupAddressByIdCompletedEventArgs> LookupAddressByIdCompleted;
    
    public event System.EventHandler<GetAddressListCompletedEventArgs> GetAddressListCompleted;
    
    public event System.EventHandler<AddAddressCompletedEventArgs> AddAddressCompleted;
    
    public event System.EventHandler<DeleteAddressCompletedEventArgs> DeleteAddressCompleted;
    
    public event System.EventHandler<GetExemptionTypesCompletedEventArgs> GetExemptionTypesCompleted;
    
    public event System.EventHandler<GetExemptionsCompletedEventArgs> GetExemptionsCompleted;
    
    public event System.EventHandler<AddExemptionCompletedEventArgs> AddExemptionCompleted;
    
    public event System.EventHandler<AddExemptionV2CompletedEventArgs> AddExemptionV2Completed;
    
    public event System.EventHandler<DeleteExemptionCompletedEventArgs> DeleteExemptionCompleted;
    
    public event System.EventHandler<UpdateExemptionCompletedEventArgs> UpdateExemptionCompleted;
    
    public event System.EventHandler<GetNotificationsCompletedEventArgs> GetNotificationsCompleted;
    
    public event System.EventHandler<RegisterForNotificationsCompletedEventArgs> RegisterForNotificationsCompleted;
    
    public event System.EventHandler<UpdateNotificationStatusCompletedEventArgs> UpdateNotificationStatusCompleted;
    
    public event System.EventHandler<GetRememberedAccountsCompletedEventArgs> GetRememberedAccountsCompleted;
    
    public event System.EventHandler<ForgetAccountCompletedEventArgs> ForgetAccountCompleted;
    
    public event System.EventHandler<NotificationReceivedCompletedEventArgs> NotificationReceivedCompleted;
    
    public event System.EventHandler<GetOrdersListCompletedEventArgs> GetOrdersListCompleted;
    
    public event System.EventHandler<CreateOrderCompletedEventArgs> CreateOrderCompleted;
    
    public event System.EventHandler<CreateOrderWithOTCCompletedEventArgs> CreateOrderWithOTCCompleted;
    
    public event System.EventHandler<CancelOrderCompletedEventArgs> CancelOrderCompleted;
    
    public event System.EventHandler<GetCardDetailsCompletedEventArgs> GetCardDetailsCompleted;
    
    public event System.EventHandler<SetDefaultCardCompletedEventArgs> SetDefaultCardCompleted;
    
    public event System.EventHandler<AddCardCompletedEventArgs> AddCardCompleted;
    
    public event System.EventHandler<AddCardSecureCompletedEventArgs> AddCardSecureCompleted;
    
    public event System.EventHandler<DeleteCardCompletedEventArgs> DeleteCardCompleted;
    
    public event System.EventHandler<CreateTokenCompletedEventArgs> CreateTokenCompleted;
    
    public event System.EventHandler<SplitOrderCompletedEventArgs> SplitOrderCompleted;
    
    public event System.EventHandler<CreateAccountCompletedEventArgs> CreateAccountCompleted;
    
    public event System.EventHandler<RegisterProspectPatientCompletedEventArgs> RegisterProspectPatientCompleted;
    
    public event System.EventHandler<GetRemindersCompletedEventArgs> GetRemindersCompleted;
    
    public event System.EventHandler<AddEditReminderCompletedEventArgs> AddEditReminderCompleted;
    
    public event System.EventHandler<DeleteReminderCompletedEventArgs> DeleteReminderCompleted;
    
    public event System.EventHandler<GetReminderCycleOptionsCompletedEventArgs> GetReminderCycleOptionsCompleted;
    
    public event System.EventHandler<UpdatePatientReminderCycleCompletedEventArgs> UpdatePatientReminderCycleCompleted;

    public event System.EventHandler<GetPatientReminderCycleCompletedEventArgs> GetPatientReminderCycleCompleted;
    
    public event System.EventHandler<LookupMedicationCompletedEventArgs> LookupMedicationCompleted;
}
}
