namespace RepeatsAppService {
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IRepeatsAppSrv")]
public interface IRepeatsAppSrv {
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CheckVersion", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CheckVersionResponse")]
    System.IAsyncResult BeginCheckVersion(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string versionNumber, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.VersionResults EndCheckVersion(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CreateTempSession", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CreateTempSessionResponse")]
    System.IAsyncResult BeginCreateTempSession(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.TempSessionResult EndCreateTempSession(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/ConfirmAuth", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ConfirmAuthResponse")]
    System.IAsyncResult BeginConfirmAuth(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string password, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndConfirmAuth(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CheckSession", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CheckSessionResponse")]
    System.IAsyncResult BeginCheckSession(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndCheckSession(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetHowHearOptions", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetHowHearOptionsResponse")]
    System.IAsyncResult BeginGetHowHearOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<byte> patientTypeId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.HowDidYouHearResult EndGetHowHearOptions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/IsEmailInUse", ReplyAction="http://tempuri.org/IRepeatsAppSrv/IsEmailInUseResponse")]
    System.IAsyncResult BeginIsEmailInUse(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string emailAddress, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndIsEmailInUse(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetEarlyOrderOptions", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetEarlyOrderOptionsResponse")]
    System.IAsyncResult BeginGetEarlyOrderOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.EarlyOrderReasonResult EndGetEarlyOrderOptions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/Login", ReplyAction="http://tempuri.org/IRepeatsAppSrv/LoginResponse")]
    System.IAsyncResult BeginLogin(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.UserDetailsResult EndLogin(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/EditLoginDetails", ReplyAction="http://tempuri.org/IRepeatsAppSrv/EditLoginDetailsResponse")]
    System.IAsyncResult BeginEditLoginDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndEditLoginDetails(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/Logout", ReplyAction="http://tempuri.org/IRepeatsAppSrv/LogoutResponse")]
    System.IAsyncResult BeginLogout(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndLogout(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/ForgotPassword", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ForgotPasswordResponse")]
    System.IAsyncResult BeginForgotPassword(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string email, System.DateTime dateOfBirth, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndForgotPassword(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/EditAccount", ReplyAction="http://tempuri.org/IRepeatsAppSrv/EditAccountResponse")]
    System.IAsyncResult BeginEditAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails accountDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndEditAccount(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetSaltValue", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetSaltValueResponse")]
    System.IAsyncResult BeginGetSaltValue(RepeatsAppService.Models.Data.LoginCredentials credentials, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.SaltResult EndGetSaltValue(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/ShownPopup", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ShownPopupResponse")]
    System.IAsyncResult BeginShownPopup(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndShownPopup(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/Reviewed", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ReviewedResponse")]
    System.IAsyncResult BeginReviewed(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndReviewed(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateNewsAndServices", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateNewsAndServicesResponse")]
    System.IAsyncResult BeginUpdateNewsAndServices(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Marketing marketingInfo, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateNewsAndServices(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdatePersonalDetails", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdatePersonalDetailsResponse")]
    System.IAsyncResult BeginUpdatePersonalDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdatePersonalDetails(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateDeliveryPreferences", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateDeliveryPreferencesResponse")]
    System.IAsyncResult BeginUpdateDeliveryPreferences(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.DeliveryPreferences deliveryPrefernces, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateDeliveryPreferences(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateContactPreferences", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateContactPreferencesResponse")]
    System.IAsyncResult BeginUpdateContactPreferences(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails personalDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateContactPreferences(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateIsExempt", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateIsExemptResponse")]
    System.IAsyncResult BeginUpdateIsExempt(int patientId, bool isExempt, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.RepeatsResult EndUpdateIsExempt(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/LookupAddress", ReplyAction="http://tempuri.org/IRepeatsAppSrv/LookupAddressResponse")]
    System.IAsyncResult BeginLookupAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, string id, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.AddressResult EndLookupAddress(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/LookupAddressById", ReplyAction="http://tempuri.org/IRepeatsAppSrv/LookupAddressByIdResponse")]
    System.IAsyncResult BeginLookupAddressById(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string lastId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.AddressResult EndLookupAddressById(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetAddressList", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetAddressListResponse")]
    System.IAsyncResult BeginGetAddressList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.AddressResult EndGetAddressList(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddAddress", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddAddressResponse")]
    System.IAsyncResult BeginAddAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Address addressDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndAddAddress(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/DeleteAddress", ReplyAction="http://tempuri.org/IRepeatsAppSrv/DeleteAddressResponse")]
    System.IAsyncResult BeginDeleteAddress(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid addressId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndDeleteAddress(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetExemptionTypes", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetExemptionTypesResponse")]
    System.IAsyncResult BeginGetExemptionTypes(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.ExemptionTypesResult EndGetExemptionTypes(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetExemptions", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetExemptionsResponse")]
    System.IAsyncResult BeginGetExemptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.ExemptionsResult EndGetExemptions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddExemption", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddExemptionResponse")]
    System.IAsyncResult BeginAddExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndAddExemption(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddExemptionV2", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddExemptionV2Response")]
    System.IAsyncResult BeginAddExemptionV2(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.ExemptionsResult EndAddExemptionV2(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/DeleteExemption", ReplyAction="http://tempuri.org/IRepeatsAppSrv/DeleteExemptionResponse")]
    System.IAsyncResult BeginDeleteExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int exemptionId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndDeleteExemption(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateExemption", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateExemptionResponse")]
    System.IAsyncResult BeginUpdateExemption(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Exemption exemptionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateExemption(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetNotifications", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetNotificationsResponse")]
    System.IAsyncResult BeginGetNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.NotificationResult EndGetNotifications(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/RegisterForNotifications", ReplyAction="http://tempuri.org/IRepeatsAppSrv/RegisterForNotificationsResponse")]
    System.IAsyncResult BeginRegisterForNotifications(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndRegisterForNotifications(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdateNotificationStatus", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdateNotificationStatusResponse")]
    System.IAsyncResult BeginUpdateNotificationStatus(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Notification notification, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdateNotificationStatus(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetRememberedAccounts", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetRememberedAccountsResponse")]
    System.IAsyncResult BeginGetRememberedAccounts(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.PatientDeviceLinkResult EndGetRememberedAccounts(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/ForgetAccount", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ForgetAccountResponse")]
    System.IAsyncResult BeginForgetAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int patientId, string deviceId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndForgetAccount(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/NotificationReceived", ReplyAction="http://tempuri.org/IRepeatsAppSrv/NotificationReceivedResponse")]
    System.IAsyncResult BeginNotificationReceived(int notificationId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndNotificationReceived(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetOrdersList", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetOrdersListResponse")]
    System.IAsyncResult BeginGetOrdersList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<bool> fetchOTC, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.OrdersResult EndGetOrdersList(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CreateOrder", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CreateOrderResponse")]
    System.IAsyncResult BeginCreateOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndCreateOrder(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CreateOrderWithOTC", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CreateOrderWithOTCResponse")]
    System.IAsyncResult BeginCreateOrderWithOTC(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.RequestResult EndCreateOrderWithOTC(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CancelOrder", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CancelOrderResponse")]
    System.IAsyncResult BeginCancelOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string xmlMsgId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndCancelOrder(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetCardDetails", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetCardDetailsResponse")]
    System.IAsyncResult BeginGetCardDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.CardResult EndGetCardDetails(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/SetDefaultCard", ReplyAction="http://tempuri.org/IRepeatsAppSrv/SetDefaultCardResponse")]
    System.IAsyncResult BeginSetDefaultCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndSetDefaultCard(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddCard", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddCardResponse")]
    System.IAsyncResult BeginAddCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndAddCard(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddCardSecure", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddCardSecureResponse")]
    System.IAsyncResult BeginAddCardSecure(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndAddCardSecure(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/DeleteCard", ReplyAction="http://tempuri.org/IRepeatsAppSrv/DeleteCardResponse")]
    System.IAsyncResult BeginDeleteCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndDeleteCard(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CreateToken", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CreateTokenResponse")]
    System.IAsyncResult BeginCreateToken(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndCreateToken(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/SplitOrder", ReplyAction="http://tempuri.org/IRepeatsAppSrv/SplitOrderResponse")]
    System.IAsyncResult BeginSplitOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int orderId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndSplitOrder(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/CreateAccount", ReplyAction="http://tempuri.org/IRepeatsAppSrv/CreateAccountResponse")]
    System.IAsyncResult BeginCreateAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndCreateAccount(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/RegisterProspectPatient", ReplyAction="http://tempuri.org/IRepeatsAppSrv/RegisterProspectPatientResponse")]
    System.IAsyncResult BeginRegisterProspectPatient(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndRegisterProspectPatient(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetReminders", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetRemindersResponse")]
    System.IAsyncResult BeginGetReminders(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.ReminderResult EndGetReminders(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddEditReminder", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddEditReminderResponse")]
    System.IAsyncResult BeginAddEditReminder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Reminder reminderDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndAddEditReminder(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/DeleteReminder", ReplyAction="http://tempuri.org/IRepeatsAppSrv/DeleteReminderResponse")]
    System.IAsyncResult BeginDeleteReminder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int reminderId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndDeleteReminder(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetReminderCycleOptions", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetReminderCycleOptionsResponse")]
    System.IAsyncResult BeginGetReminderCycleOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.ReminderCycleResults EndGetReminderCycleOptions(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/UpdatePatientReminderCycle", ReplyAction="http://tempuri.org/IRepeatsAppSrv/UpdatePatientReminderCycleResponse")]
    System.IAsyncResult BeginUpdatePatientReminderCycle(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.ReminderCycleOption cycle, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndUpdatePatientReminderCycle(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetPatientReminderCycle", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetPatientReminderCycleResponse")]
    System.IAsyncResult BeginGetPatientReminderCycle(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.PatientReminderCycleResult EndGetPatientReminderCycle(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/LookupMedication", ReplyAction="http://tempuri.org/IRepeatsAppSrv/LookupMedicationResponse")]
    System.IAsyncResult BeginLookupMedication(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string searchText, bool isBarcode, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.RepeatsResult EndLookupMedication(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetRepeatsList", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetRepeatsListResponse")]
    System.IAsyncResult BeginGetRepeatsList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.RepeatsResult EndGetRepeatsList(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetOTCList", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetOTCListResponse")]
    System.IAsyncResult BeginGetOTCList(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.OTCResult EndGetOTCList(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/AddRepeatItem", ReplyAction="http://tempuri.org/IRepeatsAppSrv/AddRepeatItemResponse")]
    System.IAsyncResult BeginAddRepeatItem(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.RepeatItem repeatItem, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndAddRepeatItem(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/DeleteRepeatItem", ReplyAction="http://tempuri.org/IRepeatsAppSrv/DeleteRepeatItemResponse")]
    System.IAsyncResult BeginDeleteRepeatItem(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Guid repeatItemId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndDeleteRepeatItem(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/GetHrtItems", ReplyAction="http://tempuri.org/IRepeatsAppSrv/GetHrtItemsResponse")]
    System.IAsyncResult BeginGetHrtItems(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.HrtResult EndGetHrtItems(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/LookupSurgery", ReplyAction="http://tempuri.org/IRepeatsAppSrv/LookupSurgeryResponse")]
    System.IAsyncResult BeginLookupSurgery(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string postcode, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.SurgerysResult EndLookupSurgery(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/ChangeSurgery", ReplyAction="http://tempuri.org/IRepeatsAppSrv/ChangeSurgeryResponse")]
    System.IAsyncResult BeginChangeSurgery(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int surgeryId, System.AsyncCallback callback, object asyncState);
    
    RepeatsAppService.Models.Results.BaseResult EndChangeSurgery(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/Ping", ReplyAction="http://tempuri.org/IRepeatsAppSrv/PingResponse")]
    System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
    
    System.DateTime EndPing(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IRepeatsAppSrv/SessionData", ReplyAction="http://tempuri.org/IRepeatsAppSrv/SessionDataResponse")]
    System.IAsyncResult BeginSessionData(RepeatsAppService.Models.Data.SessionData placeholder, System.AsyncCallback callback, object asyncState);
    
    void EndSessionData(System.IAsyncResult result);
}
}
