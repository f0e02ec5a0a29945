// Stands in for the pharmacy's backend service contract (RepeatsAppSrv.svc): the server side of
// 004's IRepeatsAppSrv, synchronous, with the same SOAP actions and parameter names, for the 56
// operations the app calls (the others are not written).
using System;
using System.ServiceModel;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;

namespace RepeatsAppServer
{
    [ServiceContract(Name = "IRepeatsAppSrv", Namespace = "http://tempuri.org/")]
    public interface IRepeatsAppSrvServer
    {
        const string A = "http://tempuri.org/IRepeatsAppSrv/";

        [OperationContract(Action = A + "CheckVersion", ReplyAction = A + "CheckVersionResponse")]
        VersionResults CheckVersion(SecurityCredentials sessionDetails, string versionNumber);
        [OperationContract(Action = A + "CreateTempSession", ReplyAction = A + "CreateTempSessionResponse")]
        TempSessionResult CreateTempSession(LoginCredentials credentials);
        [OperationContract(Action = A + "CheckSession", ReplyAction = A + "CheckSessionResponse")]
        BaseResult CheckSession(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "GetHowHearOptions", ReplyAction = A + "GetHowHearOptionsResponse")]
        HowDidYouHearResult GetHowHearOptions(SecurityCredentials sessionDetails, byte? patientTypeId);
        [OperationContract(Action = A + "IsEmailInUse", ReplyAction = A + "IsEmailInUseResponse")]
        BaseResult IsEmailInUse(SecurityCredentials sessionDetails, string emailAddress);
        [OperationContract(Action = A + "GetEarlyOrderOptions", ReplyAction = A + "GetEarlyOrderOptionsResponse")]
        EarlyOrderReasonResult GetEarlyOrderOptions(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "Login", ReplyAction = A + "LoginResponse")]
        UserDetailsResult Login(LoginCredentials credentials);
        [OperationContract(Action = A + "EditLoginDetails", ReplyAction = A + "EditLoginDetailsResponse")]
        BaseResult EditLoginDetails(SecurityCredentials sessionDetails, LoginCredentials credentials);
        [OperationContract(Action = A + "ForgotPassword", ReplyAction = A + "ForgotPasswordResponse")]
        BaseResult ForgotPassword(SecurityCredentials sessionDetails, string email, DateTime dateOfBirth);
        [OperationContract(Action = A + "GetSaltValue", ReplyAction = A + "GetSaltValueResponse")]
        SaltResult GetSaltValue(LoginCredentials credentials);
        [OperationContract(Action = A + "ShownPopup", ReplyAction = A + "ShownPopupResponse")]
        BaseResult ShownPopup(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "Reviewed", ReplyAction = A + "ReviewedResponse")]
        BaseResult Reviewed(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "UpdateNewsAndServices", ReplyAction = A + "UpdateNewsAndServicesResponse")]
        BaseResult UpdateNewsAndServices(SecurityCredentials sessionDetails, Marketing marketingInfo);
        [OperationContract(Action = A + "UpdateDeliveryPreferences", ReplyAction = A + "UpdateDeliveryPreferencesResponse")]
        BaseResult UpdateDeliveryPreferences(SecurityCredentials sessionDetails, DeliveryPreferences deliveryPrefernces);
        [OperationContract(Action = A + "UpdateContactPreferences", ReplyAction = A + "UpdateContactPreferencesResponse")]
        BaseResult UpdateContactPreferences(SecurityCredentials sessionDetails, PatientDetails personalDetails);
        [OperationContract(Action = A + "UpdatePersonalDetails", ReplyAction = A + "UpdatePersonalDetailsResponse")]
        BaseResult UpdatePersonalDetails(SecurityCredentials sessionDetails, PatientDetails personalDetails);
        [OperationContract(Action = A + "UpdateIsExempt", ReplyAction = A + "UpdateIsExemptResponse")]
        RepeatsResult UpdateIsExempt(int patientId, bool isExempt);
        [OperationContract(Action = A + "LookupAddress", ReplyAction = A + "LookupAddressResponse")]
        AddressResult LookupAddress(SecurityCredentials sessionDetails, string postcode, string id);
        [OperationContract(Action = A + "LookupAddressById", ReplyAction = A + "LookupAddressByIdResponse")]
        AddressResult LookupAddressById(SecurityCredentials sessionDetails, string lastId);
        [OperationContract(Action = A + "GetAddressList", ReplyAction = A + "GetAddressListResponse")]
        AddressResult GetAddressList(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "AddAddress", ReplyAction = A + "AddAddressResponse")]
        BaseResult AddAddress(SecurityCredentials sessionDetails, Address addressDetails);
        [OperationContract(Action = A + "DeleteAddress", ReplyAction = A + "DeleteAddressResponse")]
        BaseResult DeleteAddress(SecurityCredentials sessionDetails, Guid addressId);
        [OperationContract(Action = A + "GetExemptions", ReplyAction = A + "GetExemptionsResponse")]
        ExemptionsResult GetExemptions(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "AddExemptionV2", ReplyAction = A + "AddExemptionV2Response")]
        ExemptionsResult AddExemptionV2(SecurityCredentials sessionDetails, Exemption exemptionDetails);
        [OperationContract(Action = A + "DeleteExemption", ReplyAction = A + "DeleteExemptionResponse")]
        BaseResult DeleteExemption(SecurityCredentials sessionDetails, int exemptionId);
        [OperationContract(Action = A + "UpdateExemption", ReplyAction = A + "UpdateExemptionResponse")]
        BaseResult UpdateExemption(SecurityCredentials sessionDetails, Exemption exemptionDetails);
        [OperationContract(Action = A + "GetNotifications", ReplyAction = A + "GetNotificationsResponse")]
        NotificationResult GetNotifications(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "RegisterForNotifications", ReplyAction = A + "RegisterForNotificationsResponse")]
        BaseResult RegisterForNotifications(SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush);
        [OperationContract(Action = A + "UpdateNotificationStatus", ReplyAction = A + "UpdateNotificationStatusResponse")]
        BaseResult UpdateNotificationStatus(SecurityCredentials sessionDetails, Notification notification);
        [OperationContract(Action = A + "GetRememberedAccounts", ReplyAction = A + "GetRememberedAccountsResponse")]
        PatientDeviceLinkResult GetRememberedAccounts(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "ForgetAccount", ReplyAction = A + "ForgetAccountResponse")]
        BaseResult ForgetAccount(SecurityCredentials sessionDetails, int patientId, string deviceId);
        [OperationContract(Action = A + "NotificationReceived", ReplyAction = A + "NotificationReceivedResponse")]
        BaseResult NotificationReceived(int notificationId);
        [OperationContract(Action = A + "GetOrdersList", ReplyAction = A + "GetOrdersListResponse")]
        OrdersResult GetOrdersList(SecurityCredentials sessionDetails, bool? fetchOTC);
        [OperationContract(Action = A + "CreateOrderWithOTC", ReplyAction = A + "CreateOrderWithOTCResponse")]
        RequestResult CreateOrderWithOTC(SecurityCredentials sessionDetails, NewOrder orderDetails);
        [OperationContract(Action = A + "CancelOrder", ReplyAction = A + "CancelOrderResponse")]
        BaseResult CancelOrder(SecurityCredentials sessionDetails, string xmlMsgId);
        [OperationContract(Action = A + "GetCardDetails", ReplyAction = A + "GetCardDetailsResponse")]
        CardResult GetCardDetails(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "SetDefaultCard", ReplyAction = A + "SetDefaultCardResponse")]
        BaseResult SetDefaultCard(SecurityCredentials sessionDetails, string cardDetails);
        [OperationContract(Action = A + "DeleteCard", ReplyAction = A + "DeleteCardResponse")]
        BaseResult DeleteCard(SecurityCredentials sessionDetails, string cardDetails);
        [OperationContract(Action = A + "AddCard", ReplyAction = A + "AddCardResponse")]
        BaseResult AddCard(SecurityCredentials sessionDetails, string cardDetails);
        [OperationContract(Action = A + "AddCardSecure", ReplyAction = A + "AddCardSecureResponse")]
        BaseResult AddCardSecure(SecurityCredentials sessionDetails, string cardDetails);
        [OperationContract(Action = A + "CreateToken", ReplyAction = A + "CreateTokenResponse")]
        BaseResult CreateToken(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "SplitOrder", ReplyAction = A + "SplitOrderResponse")]
        BaseResult SplitOrder(SecurityCredentials sessionDetails, int orderId);
        [OperationContract(Action = A + "CreateAccount", ReplyAction = A + "CreateAccountResponse")]
        BaseResult CreateAccount(SecurityCredentials sessionDetails, PatientDetails patientDetails);
        [OperationContract(Action = A + "RegisterProspectPatient", ReplyAction = A + "RegisterProspectPatientResponse")]
        BaseResult RegisterProspectPatient(SecurityCredentials sessionDetails, PatientDetails patientDetails);
        [OperationContract(Action = A + "GetReminders", ReplyAction = A + "GetRemindersResponse")]
        ReminderResult GetReminders(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "AddEditReminder", ReplyAction = A + "AddEditReminderResponse")]
        BaseResult AddEditReminder(SecurityCredentials sessionDetails, Reminder reminderDetails);
        [OperationContract(Action = A + "DeleteReminder", ReplyAction = A + "DeleteReminderResponse")]
        BaseResult DeleteReminder(SecurityCredentials sessionDetails, int reminderId);
        [OperationContract(Action = A + "GetReminderCycleOptions", ReplyAction = A + "GetReminderCycleOptionsResponse")]
        ReminderCycleResults GetReminderCycleOptions(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "UpdatePatientReminderCycle", ReplyAction = A + "UpdatePatientReminderCycleResponse")]
        BaseResult UpdatePatientReminderCycle(SecurityCredentials sessionDetails, ReminderCycleOption cycle);
        [OperationContract(Action = A + "GetPatientReminderCycle", ReplyAction = A + "GetPatientReminderCycleResponse")]
        PatientReminderCycleResult GetPatientReminderCycle(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "LookupMedication", ReplyAction = A + "LookupMedicationResponse")]
        RepeatsResult LookupMedication(SecurityCredentials sessionDetails, string searchText, bool isBarcode);
        [OperationContract(Action = A + "GetRepeatsList", ReplyAction = A + "GetRepeatsListResponse")]
        RepeatsResult GetRepeatsList(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "GetOTCList", ReplyAction = A + "GetOTCListResponse")]
        OTCResult GetOTCList(SecurityCredentials sessionDetails);
        [OperationContract(Action = A + "AddRepeatItem", ReplyAction = A + "AddRepeatItemResponse")]
        BaseResult AddRepeatItem(SecurityCredentials sessionDetails, RepeatItem repeatItem);
        [OperationContract(Action = A + "DeleteRepeatItem", ReplyAction = A + "DeleteRepeatItemResponse")]
        BaseResult DeleteRepeatItem(SecurityCredentials sessionDetails, Guid repeatItemId);
        [OperationContract(Action = A + "LookupSurgery", ReplyAction = A + "LookupSurgeryResponse")]
        SurgerysResult LookupSurgery(SecurityCredentials sessionDetails, string postcode);
        [OperationContract(Action = A + "ChangeSurgery", ReplyAction = A + "ChangeSurgeryResponse")]
        BaseResult ChangeSurgery(SecurityCredentials sessionDetails, int surgeryId);
        [OperationContract(Action = A + "Ping", ReplyAction = A + "PingResponse")]
        DateTime Ping();
    }
}
