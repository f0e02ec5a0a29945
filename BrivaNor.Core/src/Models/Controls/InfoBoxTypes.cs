/*
 * Lists four info box kinds: informational, alert, warning and success.
 */
namespace RepeatsApp.Models.Controls
{
    public enum InfoBoxTypes
    {
        Info,
        Alert,
        Warning,
        Success
    }
}
