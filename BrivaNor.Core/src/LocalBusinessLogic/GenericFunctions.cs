using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.LocalBusinessLogic
{
    /// <summary>
    /// Serialization and small display helpers. The service stand-in links this file too, so the
    /// session data and card lists read the same on both sides.
    /// </summary>
    public static class GenericFunctions
    {
        private static readonly JsonSerializerOptions Options = CreateOptions(false);
        private static readonly JsonSerializerOptions OptionsIgnoringNulls = CreateOptions(true);

        /// <summary>
        /// JSON. A data contract's [KnownType] subclasses are written with a "$type" name, so a
        /// derived instance written as its base (LoginCredentials) reads back as itself.
        /// </summary>
        public static string Serialize<T>(T value, bool ignoreNulls = false)
        {
            return JsonSerializer.Serialize(value, ignoreNulls ? OptionsIgnoringNulls : Options);
        }

        public static T DeSerialize<T>(string value, bool ignoreNulls = false)
        {
            return JsonSerializer.Deserialize<T>(value, ignoreNulls ? OptionsIgnoringNulls : Options);
        }

        /// <summary>
        /// Picks the value for the platform the app runs on.
        /// </summary>
        public static T OnPlatform<T>(T iOS, T android, T other)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                default:
                    return other;
            }
        }

        public static string BoolToString(this bool? value)
        {
            return value == true ? "Yes" : "No";
        }

        public static string BoolToString(this bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// One line, e.g. "1 High Street, Leeds, LS1 1AA"; blank parts are skipped.
        /// </summary>
        public static string RemoteAddressToString(Address address)
        {
            if (address == null)
                return string.Empty;

            return string.Join(", ", new[] { address.Line1, address.Line2, address.City, address.Postcode }.Where(b => !string.IsNullOrWhiteSpace(b)));
        }

        private static JsonSerializerOptions CreateOptions(bool ignoreNulls)
        {
            return new JsonSerializerOptions
            {
                DefaultIgnoreCondition = ignoreNulls ? JsonIgnoreCondition.WhenWritingNull : JsonIgnoreCondition.Never,
                TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { AddKnownTypes } }
            };
        }

        private static void AddKnownTypes(JsonTypeInfo typeInfo)
        {
            if (typeInfo.Kind != JsonTypeInfoKind.Object)
                return;

            var derivedTypes = typeInfo.Type.GetCustomAttributes(typeof(KnownTypeAttribute), false)
                .Cast<KnownTypeAttribute>()
                .Select(b => b.Type)
                .Where(b => b != null && b != typeInfo.Type && typeInfo.Type.IsAssignableFrom(b))
                .ToList();
            if (derivedTypes.Count == 0)
                return;

            typeInfo.PolymorphismOptions = new JsonPolymorphismOptions();
            foreach (var derivedType in derivedTypes)
                typeInfo.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(derivedType, derivedType.Name));
        }
    }
}
