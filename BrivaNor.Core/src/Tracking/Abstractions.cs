/*
 * Holds fixed string constants for analytics tracking: event names, validation keys, interaction
 * verbs and short control-type codes.
 */
namespace RepeatsApp.Tracking
{
    public static class Abstractions
    {
        /// <summary>
        /// Event names for screen views, sign-up, login, orders, sharing, rating and errors.
        /// </summary>
        public const string ScreenView = "screen_view";
        public const string Registration = "registration";
        public const string Login = "login";
        public const string Order = "order";
        public const string Share = "share";
        public const string AppError = "app_error";
        public const string Rate = "rate";
        public const string Error = "error";
        /// <summary>
        /// Keys for a validation result and its message.
        /// </summary>
        public const string Validation = "is_valid";
        public const string ValidationMessage = "validation_message";
        /// <summary>
        /// Past-tense verbs naming how a user interacted with a control.
        /// </summary>
        public const string OnClick = "clicked";
        public const string OnFocus = "focused";
        public const string OnReturn = "completed";
        public const string OnSelect = "selected";
        public const string IsValid = "validated";
        /// <summary>
        /// Short codes naming the kind of control involved, such as txt for a text box.
        /// </summary>
        public const string Textbox = "txt";
        public const string Button = "btn";
        public const string ComboBox = "cbo";
        public const string DatePicker = "pkr";
        public const string InfoBox = "info";
        public const string LinkLabel = "lnk";
        public const string MenuItem = "mnu";
        public const string BinaryChoice = "bnry";
        public const string ListItem = "lst";
        public const string Dropin = "drp";
        public const string Popup = "pop";
    }
}
