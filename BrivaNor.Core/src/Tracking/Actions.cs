namespace RepeatsApp.Tracking
{
    /// <summary>
    /// Event name to indicate Start or End
    /// </summary>
    public static class Actions
    {
        /// <summary>
        /// Start action
        /// </summary>
        public const string Start = "start";

        /// <summary>
        /// End action
        /// </summary>
        public const string End = "finish";
    }
}
