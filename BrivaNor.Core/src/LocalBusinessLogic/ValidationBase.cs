namespace RepeatsApp.LocalBusinessLogic
{
    /// <summary>
    /// Base of the validation rules: a non-blank message replaces the rule's own text.
    /// </summary>
    public abstract class ValidationBase
    {
        protected ValidationBase(string message)
        {
            ValidationMessage = message;
        }

        public string ValidationMessage { get; }
    }
}
