/*
 * Passes values made only of digits and dots: the pattern matches any other character, and one
 * match fails the value. Empty text passes. The failure message prefers ValidationMessage, then
 * "Invalid" with the placeholder name, then "Invalid Input".
 */
using System;
using System.Text.RegularExpressions;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsNumeric : ValidationBase, IValidation
    {
        public IsNumeric(string message = "")
            : base(message)
        {
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // Dots are not counted, so "1.2.3" and "." pass, while "-1" and "1,000" fail.
            var rgx = new Regex("[^0-9\\.]");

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
