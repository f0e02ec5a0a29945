namespace RepeatsApp
{
    /// <summary>
    /// Used to Change the State of the Risk Questionaire
    /// And Indicate if pre-existing data is owned or not
    /// </summary>
    public enum ValidationState
    {
        /// <summary>
        /// none
        /// </summary>
        Default,

        /// <summary>
        /// true
        /// </summary>
        Valid,

        /// <summary>
        /// false
        /// </summary>
        Invalid,

        /// <summary>
        /// Button Click Required
        /// </summary>
        Info
    }
}
