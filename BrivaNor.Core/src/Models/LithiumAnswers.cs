namespace RepeatsApp.Models
{
    /// <summary>
    /// The patient's answers on the lithium page, sent with the order.
    /// </summary>
    public class LithiumAnswers
    {
        public string LastAppointment { get; set; }

        public string LastLevel { get; set; }

        public string LevelHigh { get; set; }

        public string LevelLow { get; set; }
    }
}
