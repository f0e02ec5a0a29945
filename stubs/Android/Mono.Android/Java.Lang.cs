// Stands in for Xamarin.Android's Java.Lang.Object and Java.Lang.Exception (Mono.Android.dll).
// There is no Java VM here, so a peer object is a plain managed object.
namespace Java.Lang
{
    /// <summary>
    /// The base of every managed class that Java code calls back (the Braintree listeners).
    /// </summary>
    public class Object : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    /// <summary>
    /// A Java exception as seen from C#: a System.Exception, so it can be caught as one.
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }
    }
}
