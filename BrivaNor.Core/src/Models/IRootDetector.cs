namespace RepeatsApp.Models
{
    /// <summary>
    /// Implemented per platform, so the check itself lives outside shared code.
    /// </summary>
    public interface IRootDetector
    {
        /// <summary>
        /// Returns true if device is Rooted
        /// </summary>
        /// <returns></returns>
        bool IsRooted();
    }
}
