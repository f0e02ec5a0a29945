namespace RepeatsApp.Models
{
    /// <summary>
    /// An error to show: Code is the service's message code, or "-1" for a local error.
    /// </summary>
    public class ErrorObject
    {
        public string Code { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }
    }
}
