using System;

namespace RepeatsApp.Models
{
    /// <summary>
    /// A message in the inbox, from a push or from the service; PatientId 0 means any patient.
    /// </summary>
    public class Notification
    {
        public Guid NotificationId { get; set; }

        public int PatientId { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public string Page { get; set; }

        public bool IsSeen { get; set; }

        public DateTime SentDate { get; set; }

        public object OriginalNotification { get; set; }
    }
}
