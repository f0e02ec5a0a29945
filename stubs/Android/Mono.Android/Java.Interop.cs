// Stands in for Java.Interop's IJavaPeerable and JavaTypeParametersAttribute (Java.Interop.dll in Xamarin.Android).
using System;

namespace Java.Interop
{
    /// <summary>
    /// Marks an object that Java.Interop can pair with a Java instance.
    /// </summary>
    public interface IJavaPeerable
    {
    }

    /// <summary>
    /// Records the Java generic type parameters of a bound type, which C# does not see.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }
}
