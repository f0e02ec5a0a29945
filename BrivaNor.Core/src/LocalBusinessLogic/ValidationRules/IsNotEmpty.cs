/*
 * Fails null, empty or whitespace-only text, so "   " counts as empty. The message is the rule's
 * ValidationMessage if set, else "Please enter a" with the placeholder name, else a generic
 * prompt. Any other value passes with an empty message.
 */
using System;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsNotEmpty : ValidationBase, IValidation
    {
        public IsNotEmpty(string message = "")
            : base(message)
        {
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // Unlike the regex-based rules, this check accepts a null value without throwing.
            if (string.IsNullOrWhiteSpace(value))
            {
                var myMessage = string.Empty;

                if (!string.IsNullOrWhiteSpace(ValidationMessage))
                    myMessage = ValidationMessage;
                else if (string.IsNullOrWhiteSpace(placeholderName))
                    myMessage = "This field must have a value";
                else
                    myMessage = "Please enter a " + placeholderName;

                return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid, myMessage);
            }

            return new Tuple<bool, ValidationState, string>(true, ValidationState.Valid, string.Empty);
        }
    }
}
