// Stands in for Xamarin.Android's Android.Runtime.RegisterAttribute and IJavaObject (Mono.Android.dll).
using System;

namespace Android.Runtime
{
    /// <summary>
    /// Ties a managed type or member to its Java name and JNI signature; the connector names the
    /// handler that marshals calls. Here it only records them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
    }

    /// <summary>
    /// Marks an object that has a Java peer.
    /// </summary>
    public interface IJavaObject
    {
    }
}
