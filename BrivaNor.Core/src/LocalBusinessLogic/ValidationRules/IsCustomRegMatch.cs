/*
 * Fails a value that the regular expression given at construction does not match, returning a pass
 * flag, a state and a message. The failure message prefers the rule's ValidationMessage, then
 * "Invalid" followed by the placeholder name, then "Invalid Input".
 */
using System;
using System.Text.RegularExpressions;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsCustomRegMatch : ValidationBase, IValidation
    {
        private readonly Regex myExpression;

        public IsCustomRegMatch(Regex regex, string message = "")
            : base(message)
        {
            myExpression = regex;
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // IsMatch finds a match anywhere in the text, so the pattern needs anchors to test the
            // whole value. A null value throws here.
            if (!myExpression.IsMatch(value))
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
