namespace RepeatsApp.Models
{
    /// <summary>
    /// Session error codes compared with the server's int MessageCode in HandleSessionError. Only
    /// Expired and Deactivated are acted on there.
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>
        /// No ID in session identifier
        /// </summary>
        SessionAuthMissingSession = 10000,

        /// <summary>
        /// Credentials at fault
        /// </summary>
        SessionAuthCredentialsError = 10001,

        /// <summary>
        /// Session has been deactivated on server
        /// </summary>
        SessionAuthDeactivated = 10002,

        /// <summary>
        /// Session has expired for user
        /// </summary>
        SessionAuthExpired = 10003,

        /// <summary>
        /// Wrong Encryption Used
        /// </summary>
        SessionAuthInvalidEncryption = 10004,

        /// <summary>
        /// Security token invalid
        /// </summary>
        SessionAuthSecurityInvalid = 10005,
    }
}
