/*
 * Fails a field whose text is longer than the limit given at construction, returning a pass flag,
 * a state and a message. Null, empty or whitespace-only text always passes. The message is the
 * rule's own ValidationMessage if set, else one built from the placeholder name, or a generic one
 * when that is blank.
 */
using System;
using RepeatsApp.Models.Controls;

namespace RepeatsApp.LocalBusinessLogic.ValidationRules
{
    public class IsBelowCharLimit : ValidationBase, IValidation
    {
        private readonly int charLimit;

        public IsBelowCharLimit(int charLimit, string message = "")
            : base(message)
        {
            this.charLimit = charLimit;
        }

        public Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "")
        {
            // With a limit of 10, an 11-character entry fails and a 10-character one passes, since
            // only a length strictly above the limit fails.
            if (!string.IsNullOrWhiteSpace(value) && value.Length > charLimit)
            {
                var myMessage = string.Empty;

                if (!string.IsNullOrWhiteSpace(ValidationMessage))
                    myMessage = ValidationMessage;
                else if (string.IsNullOrWhiteSpace(placeholderName))
                    myMessage = "This field must be below " + charLimit + " letters";
                else
                    myMessage = placeholderName + " must be below " + charLimit + " letters";

                return new Tuple<bool, ValidationState, string>(false, ValidationState.Invalid, myMessage);
            }

            return new Tuple<bool, ValidationState, string>(true, ValidationState.Valid, string.Empty);
        }
    }
}
