using System;

namespace RepeatsApp.Models
{
    /// <summary>
    /// An account remembered on this device; the list is kept serialized in SecureStorage.
    /// </summary>
    public class LocalUser
    {
        public string Email { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The salted hash sent at login, kept only when the user chose to remember it.
        /// </summary>
        public string Password { get; set; }

        public DateTime DateOfBirth { get; set; }

        public int PatientId { get; set; }

        public int LoginAttempts { get; set; }

        public LoginTypes LoginType { get; set; }
    }
}
