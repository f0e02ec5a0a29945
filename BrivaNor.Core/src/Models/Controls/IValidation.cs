using System;

namespace RepeatsApp.Models.Controls
{
    /// <summary>
    /// Interface for validationable items
    /// </summary>
    public interface IValidation
    {
        /// <summary>
        /// Returns the outcome, its ValidationState and a message together as one tuple.
        /// </summary>
        Tuple<bool, ValidationState, string> Validate(string value, string placeholderName = "");
    }
}
