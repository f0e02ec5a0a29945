// Stands in for the pharmacy backend's database: patients, sessions, addresses, repeats, orders,
// exemptions, reminders, devices, cards and notifications are kept in memory; reference data comes
// from seed.json. Passwords and the session encryption use the app's own Cryptography.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text.Json;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsAppService.Models.Data;
using DataVersion = RepeatsAppService.Models.Data.Version;

namespace RepeatsAppServer
{
    /// <summary>The reference data of seed.json.</summary>
    public class Seed
    {
        public bool CrossSellEnabled { get; set; }
        public List<string> XSellCarousels { get; set; }
        public List<Alert> Alerts { get; set; }
        public List<DataVersion> MinVersion { get; set; }
        public List<DataVersion> LatestVersion { get; set; }
        public List<Surgery> Surgeries { get; set; }
        public List<PostcodeStreet> Postcodes { get; set; }
        public List<Medicine> Medicines { get; set; }
        public List<OTCItem> ShopItems { get; set; }
        public List<ExemptionType> ExemptionTypes { get; set; }
        public List<HrtItem> HrtItems { get; set; }
        public List<HowDidYouHearParent> HowDidYouHear { get; set; }
        public List<string> EarlyOrderReasons { get; set; }
        public List<ReminderCycleOption> ReminderCycles { get; set; }
    }

    public class PostcodeStreet
    {
        public string Postcode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public List<string> Numbers { get; set; }
    }

    public class Medicine
    {
        public string Barcode { get; set; }
        public RepeatItem Item { get; set; }
    }

    /// <summary>A patient's account and everything kept for it.</summary>
    public class Account
    {
        public PatientDetails Details;
        public byte[] Salt;
        public string PasswordHash;
        public string PinHash;
        public bool Reviewed;
        public DateTime? PasswordResetRequested;
        public ReminderCycleOption Cycle;
        public List<RepeatItem> Repeats = new List<RepeatItem>();
        public List<Exemption> Exemptions = new List<Exemption>();
        public List<Order> Orders = new List<Order>();
        public List<Reminder> Reminders = new List<Reminder>();
        public List<CardInfo> Cards = new List<CardInfo>();
        public List<Notification> Notifications = new List<Notification>();
    }

    public class Session
    {
        public Guid Id;
        public string Key;
        public Account Account;
        public DateTime LastUsed;
        public LoginCredentials Credentials;
    }

    public class Store
    {
        public readonly Seed Seed;
        public readonly List<Account> Accounts = new List<Account>();
        public readonly Dictionary<Guid, Session> Sessions = new Dictionary<Guid, Session>();
        public readonly List<PatientDeviceLink> DeviceLinks = new List<PatientDeviceLink>();
        public readonly List<PatientDetails> Prospects = new List<PatientDetails>();
        public readonly HashSet<int> ReceivedPushes = new HashSet<int>();
        public TimeSpan SessionTimeout;
        private int lastId = 1000;

        public Store(string seedPath, TimeSpan sessionTimeout)
        {
            Seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedPath));
            SessionTimeout = sessionTimeout;
            // REPEATS_MIN_VERSION / REPEATS_LATEST_VERSION override the seed for every platform,
            // to exercise the update page.
            SetVersion(Seed.MinVersion, Environment.GetEnvironmentVariable("REPEATS_MIN_VERSION"));
            SetVersion(Seed.LatestVersion, Environment.GetEnvironmentVariable("REPEATS_LATEST_VERSION"));
        }

        private static void SetVersion(List<DataVersion> list, string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return;
            foreach (var v in list) v.VersionNo = value.Trim();
        }

        public int NextId() => ++lastId;

        public static string NewKey() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));

        public Session NewSession(Account account, LoginCredentials credentials)
        {
            var session = new Session { Id = Guid.NewGuid(), Key = NewKey(), Account = account, Credentials = credentials, LastUsed = DateTime.Now };
            Sessions[session.Id] = session;
            return session;
        }

        /// <summary>
        /// Finds the caller's session: 10000 no session id, 10002 unknown (deactivated), 10003
        /// expired, 10004 the credentials do not decrypt with the session key, 10001 a signed-in
        /// patient is needed but the session is a temporary one.
        /// </summary>
        public Session CheckSession(SecurityCredentials s, bool patient, out int code, out string reason)
        {
            code = 0;
            reason = null;
            if (s == null || s.Session == Guid.Empty) { code = 10000; reason = "No session id"; return null; }
            if (!Sessions.TryGetValue(s.Session, out var session)) { code = 10002; reason = "Session not found"; return null; }
            // An expired session keeps answering "expired" until the patient signs in again.
            if (DateTime.Now - session.LastUsed > SessionTimeout) { code = 10003; reason = "Session expired"; return null; }

            try
            {
                var data = GenericFunctions.DeSerialize<SessionData>(Cryptography.AESDecrypt(session.Key, s.Encrypt));
                session.Credentials = GenericFunctions.DeSerialize<LoginCredentials>(data.LoginData);
            }
            catch (Exception)
            {
                code = 10004; reason = "Invalid encryption";
                return null;
            }

            if (patient && session.Account == null) { code = 10001; reason = "Not signed in"; return null; }
            session.LastUsed = DateTime.Now;
            return session;
        }

        public IEnumerable<Account> ByEmail(string email) =>
            Accounts.Where(a => string.Equals(a.Details.Email?.Trim(), email?.Trim(), StringComparison.OrdinalIgnoreCase));

        public Account ById(int patientId) => Accounts.FirstOrDefault(a => a.Details.PatientId == patientId);

        public Surgery FindSurgery(int id) => Seed.Surgeries.FirstOrDefault(b => b.SurgeryId == id);

        public static string Squash(string postcode) => (postcode ?? "").Replace(" ", "").ToUpperInvariant();

        /// <summary>Every seeded address of a street, its lookup id being postcode + "-" + index.</summary>
        public static IEnumerable<Address> StreetAddresses(PostcodeStreet street) =>
            street.Numbers.Select((n, i) => new Address
            {
                Line1 = $"{Squash(street.Postcode)}-{i}",
                Line2 = $"{n} {street.Street}, {street.City}, {street.Postcode}",
                City = street.City,
                Postcode = street.Postcode
            });

        public void RefreshExemptions(Account account)
        {
            foreach (var exemption in account.Exemptions) exemption.IsExpired = exemption.ExpiryDate.Date < DateTime.Today;
        }

        public bool HasLiveExemption(Account account) => account.Exemptions.Any(e => !e.IsDeleted && e.ExpiryDate.Date >= DateTime.Today);

        public void Notify(Account account, string title, string body, string page)
        {
            account.Notifications.Insert(0, new Notification { NotificationId = Guid.NewGuid(), Title = title, Body = body, Page = page, SentDate = DateTime.Now });
        }

        /// <summary>A deep copy through the data contract, so replies never share live objects.</summary>
        public static T Clone<T>(T value)
        {
            if (value == null) return value;
            var serializer = new DataContractSerializer(typeof(T));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }

        public static ObservableCollection<T> Copy<T>(IEnumerable<T> items) => Clone(new ObservableCollection<T>(items));
    }
}
