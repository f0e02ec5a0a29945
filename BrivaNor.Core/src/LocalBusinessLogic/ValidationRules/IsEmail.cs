/*
 * Checks a value against an anchored e-mail pattern. The pattern needs a local part of word and
 * symbol characters split by single dots, an @, one or more dot-ended labels, and a final run of 2
 * to 63 letters. Failing values get the rule's ValidationMessage, else "Invalid" with the
 * placeholder name, else a generic e-mail message.
 */
using System;
using System.Text.RegularExpressions;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsEmail : ValidationBase, IValidation
    {
        public IsEmail(string message = "")
            : base(message)
        {
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            var myRegEx = new Regex(
                @"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@(([\-\w]+\.)+[a-zA-Z]{2,63})$");
            if (!myRegEx.IsMatch(value))
            {
                var myMessage = string.Empty;

                if (!string.IsNullOrWhiteSpace(ValidationMessage))
                    myMessage = ValidationMessage;
                else if (string.IsNullOrWhiteSpace(placeholderName))
                    myMessage = "Invalid email address";
                else
                    myMessage = "Invalid " + placeholderName;

                return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid, myMessage);
            }

            return new Tuple<bool, ValidationState, string>(true, ValidationState.Valid, string.Empty);
        }
    }
}
