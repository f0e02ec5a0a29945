/*
 * Fails a value as soon as the regular expression given at construction finds a match anywhere in
 * it, and passes it otherwise. The failure message prefers the rule's ValidationMessage, then
 * "Invalid" followed by the placeholder name, then "Invalid Input".
 */
using System;
using System.Text.RegularExpressions;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsNotCustomRegMatch : ValidationBase, IValidation
    {
        private readonly Regex myExpression;

        public IsNotCustomRegMatch(Regex regex, string message = "")
            : base(message)
        {
            myExpression = regex;
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // For example, with the pattern \d, "abc" passes and "ab1" fails. A null value throws
            // here.
            if (myExpression.IsMatch(value))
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
