/*
 * Passes only values made of ASCII letters, digits and plain spaces. Any other character fails the
 * value, while empty text passes. The failure message prefers ValidationMessage, then "Invalid"
 * with the placeholder name, then "Invalid Input".
 */
using System;
using System.Text.RegularExpressions;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsPlainTextIncSpacesIncNumbers : ValidationBase, IValidation
    {
        public IsPlainTextIncSpacesIncNumbers(string message = "")
            : base(message)
        {
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // For example, "Flat 2 High Street" passes, while "2a, High St." fails on the comma
            // and the dot.
            var rgx = new Regex("[^A-Za-z0-9 ]");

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
