/*
 * Lists the three sign-in methods: password, PIN or automatic.
 */
namespace RepeatsApp.Models
{
    public enum LoginTypes
    {
        Password,
        Pin,
        Auto
    }
}
