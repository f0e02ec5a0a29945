namespace RepeatsApp.Models
{
    /// <summary>
    /// The patient's answers on the warfarin page, sent with the order.
    /// </summary>
    public class WarfarinAnswers
    {
        public string LastAppointment { get; set; }

        public string LastINR { get; set; }

        public string TargetINR { get; set; }

        public string NextAppointment { get; set; }
    }
}
