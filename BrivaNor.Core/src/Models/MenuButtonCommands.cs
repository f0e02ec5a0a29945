/*
 * Enumerates the menu entries: account and order screens, external links, and logout.
 */
namespace RepeatsApp.Models
{
    public enum MenuButtonCommands
    {
        Home,
        RepeatList,
        PersonalDetailsTop,
        PersonalDetails,
        AddressBook,
        Surgery,
        DeliveryDetails,
        ContactDetails,
        SignInTop,
        SignIn,
        SignInPin,
        Orders,
        ExemptionDetailsTop,
        ExemptionDetails,
        PaymentDetails,
        ReminderNotificationsTop,
        Reminders,
        Notifications,
        NotificationPreferences,
        News,
        HealthandBeautyExternal,
        OnlineDoctorExternal,
        WhatIsEPSExternal,
        FAQExternal,
        TermsandConditionsExternal,
        PrivacyPolicyExternal,
        AboutExternal,
        HelpExternal,
        /// <summary>
        /// Logout is pinned to 99, apart from the implicit values 0 to 27 of the other members, so
        /// adding entries above it cannot shift its value.
        /// </summary>
        Logout = 99
    }
}
