/*
 * Passes only values made entirely of the digits 0 to 9: the pattern matches any other character,
 * and one match anywhere fails the value. Empty text has nothing to match and so passes. The
 * message prefers ValidationMessage, then "Invalid" with the placeholder, then "Invalid Input".
 */
using System;
using System.Text.RegularExpressions;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsNonNumeric : ValidationBase, IValidation
    {
        public IsNonNumeric(string message = "")
            : base(message)
        {
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            var rgx = new Regex("[^0-9]");

            // For example, "0123" passes, while "12.5" and "-3" fail on the dot and the minus
            // sign.
            if (rgx.IsMatch(value))
            {
                var myMessage = string.Empty;

                if (!string.IsNullOrWhiteSpace(ValidationMessage))
                    myMessage = ValidationMessage;
                else if (string.IsNullOrWhiteSpace(placeholderName))
                    myMessage = "Invalid Input";
                else
                    myMessage = "Invalid " + placeholderName;

                return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid, myMessage);
            }

            return new Tuple<bool, ValidationState, string>(true, ValidationState.Valid, string.Empty);
        }
    }
}
