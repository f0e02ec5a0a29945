// Stand-in for Xamarin.Essentials Preferences and SecureStorage: string values kept in one JSON
// file each (preferences.json, securestorage.json) in the data folder named by REPEATS_DATA_DIR
// (default: <local app data>/RepeatsApp). The folder is read on each call, so a host may switch it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly JsonFile file = new JsonFile("preferences.json");

        public static string Get(string key, string defaultValue) => file.Get(key) ?? defaultValue;

        public static void Set(string key, string value) => file.Set(key, value);

        public static void Remove(string key) => file.Set(key, null);
    }

    public static class SecureStorage
    {
        static readonly JsonFile file = new JsonFile("securestorage.json");

        public static Task<string> GetAsync(string key) => Task.FromResult(file.Get(key));

        public static Task SetAsync(string key, string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            // The value is written as plain text in securestorage.json, unlike Xamarin.Essentials
            // SecureStorage, which encrypts it with the platform's key store.
            file.Set(key, value);
            return Task.CompletedTask;
        }
    }

    internal sealed class JsonFile
    {
        static readonly object gate = new object();
        readonly string name;

        public JsonFile(string name) { this.name = name; }

        public static string DataDir
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("REPEATS_DATA_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RepeatsApp")
                    : dir;
            }
        }

        string Path_ => Path.Combine(DataDir, name);

        Dictionary<string, string> Read()
        {
            var path = Path_;
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        public string Get(string key)
        {
            lock (gate)
            {
                return Read().TryGetValue(key, out var value) ? value : null;
            }
        }

        public void Set(string key, string value)
        {
            lock (gate)
            {
                var values = Read();
                if (value == null) values.Remove(key); else values[key] = value;
                Directory.CreateDirectory(DataDir);
                File.WriteAllText(Path_, JsonSerializer.Serialize(values));
            }
        }
    }
}
