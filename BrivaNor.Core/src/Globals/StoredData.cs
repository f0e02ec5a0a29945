/*
 * Persists app-wide local data: remembered users, notifications and device details. Init creates
 * the singleton, and on the first run without the "newSave" preference it migrates data: Load
 * reads the legacy Application.Properties, Save writes to the newer stores, ClearProperties wipes
 * the old store, and then the flag is set. Later runs use LoadV2. Users live in SecureStorage,
 * with a Preferences copy as fallback, while notifications and device fields live in Preferences.
 * The device id is an MD5 hash of IDevice.GetId turned into a Guid.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace RepeatsApp.Globals
{
    public class StoredData : PropertyChangeHandler
    {
        /// <summary>
        /// Fields start as empty objects, so the properties are usable before any load and when
        /// stored data is blank.
        /// </summary>
        private ObservableCollection<LocalUser> users = new ObservableCollection<LocalUser>();
        private ObservableCollection<Notification> notifications = new ObservableCollection<Notification>();
        private DeviceDetails deviceDetails = new DeviceDetails();

        private StoredData()
        {
        }

        public static string TORNEVANTelephone => "0113 496 0000";

        public static string UpdateWarningMessage => "Your version is out of date, please update when you can.";

        public static string UpdateWarningTitle => "New version available";

        /// <summary>
        /// Stays null when Init returns early because no Application or Properties exist.
        /// </summary>
        public static StoredData Instance { get; private set; }

        public ObservableCollection<LocalUser> Users
        {
            get { return users; }
            set { users = value; OnPropertyChanged(nameof(Users)); }
        }

        public ObservableCollection<Notification> Notifications
        {
            get { return notifications; }
            set { notifications = value; OnPropertyChanged(nameof(Notifications)); }
        }

        public DeviceDetails DeviceDetails
        {
            get { return deviceDetails; }
            set { deviceDetails = value; OnPropertyChanged(nameof(DeviceDetails)); }
        }

        public static async ValueTask Init()
        {
            if (Xamarin.Forms.Application.Current == null || Xamarin.Forms.Application.Current.Properties == null) // Test project - just use minimum
            {
                return;
            }

            // Repeated Init calls keep the existing instance and just load again.
            Instance ??= new StoredData();

            var newSaveValue = Preferences.Get("newSave", string.Empty);

            // The flag is written only after migration finishes; if Load, Save or ClearProperties
            // throws first, the next Init repeats the migration.
            if (string.IsNullOrWhiteSpace(newSaveValue))
            {
                newSaveValue = "true";

                await Instance.Load();
                await Instance.Save();
                Instance.ClearProperties();

                Preferences.Set("newSave", newSaveValue);
            }
            else
            {
                await Instance.LoadV2();
            }
        }

        /// <summary>
        /// Email must match exactly and case-sensitively. A null dob matches any date of birth;
        /// otherwise DateOfBirth must equal it exactly. The first match is returned, or null when
        /// none matches.
        /// </summary>
        public LocalUser FindUser(string email, DateTime? dob = null)
        {
            return Users.Where(b => b.Email.Equals(email) && (dob != null && b.DateOfBirth.Equals(dob) || dob == null)).FirstOrDefault();
        }

        /// <summary>
        /// First user with that PatientId, or null when none matches.
        /// </summary>
        public LocalUser FindUser(int patientId)
        {
            return Users.Where(b => b.PatientId.Equals(patientId)).FirstOrDefault();
        }

        /// <summary>
        /// The email and dob are used only for the lookup and the Email field. Name, PatientId and
        /// DateOfBirth come from SharedData's current user, so the stored DateOfBirth may differ
        /// from dob. A new user is added to Users only when rememberAccount is true, but Save runs
        /// either way.
        /// </summary>
        public async ValueTask AddUpdateLocalUser(string emailAddress, DateTime dob, bool rememberAccount = true, string password = "")
        {
            var saveUser = FindUser(emailAddress, dob);

            if (saveUser == null)
            {
                saveUser = new LocalUser();

                if (rememberAccount) Users.Add(saveUser);
            }

            saveUser.Email = emailAddress;
            // Example: Title "Dr", Firstname "A", Surname "B" gives "Dr A B"; a blank part leaves
            // a doubled space.
            saveUser.Name = SharedData.Instance.CurrentUser.MyDetails.Title + " " + SharedData.Instance.CurrentUser.MyDetails.Firstname + " " + SharedData.Instance.CurrentUser.MyDetails.Surname;
            saveUser.LoginAttempts = 0;
            saveUser.PatientId = SharedData.Instance.CurrentUser.MyDetails.PatientId;
            saveUser.DateOfBirth = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth;

            // A blank password leaves any saved password and login type unchanged.
            if (!string.IsNullOrWhiteSpace(password))
            {
                saveUser.Password = password;
                saveUser.LoginType = LoginTypes.Auto;
            }

            await Save();
        }

        /// <summary>
        /// Users go to SecureStorage, falling back to Preferences without saved passwords if it
        /// throws. Notifications are written only when there is at least one, so an empty list
        /// leaves the previously stored set in place.
        /// </summary>
        public async ValueTask Save()
        {
            // Serialized once; the fallback path below deserializes this same text to build its
            // password-free copy.
            var storedUsers = GenericFunctions.Serialize(Users, true);

            try
            {
                await SecureStorage.SetAsync("StoredUsers", storedUsers);
            }
            catch
            {
                // The plain copy keeps no password, so an account that signed in with its saved
                // password asks for it again.
                var plainUsers = GenericFunctions.DeSerialize<ObservableCollection<LocalUser>>(storedUsers, true);
                foreach (LocalUser plainUser in plainUsers)
                {
                    plainUser.Password = null;
                    if (plainUser.LoginType == LoginTypes.Auto) plainUser.LoginType = LoginTypes.Password;
                }
                Preferences.Set("StoredUsers", GenericFunctions.Serialize(plainUsers, true));
            }

            if (Notifications.Count > 0)
            {
                var serialisedNotifications = GenericFunctions.Serialize(Notifications, true);

                Preferences.Set("StoredNotifications", serialisedNotifications);
            }

            // A missing id is generated here, and DeviceID is then written on every save.
            if (string.IsNullOrWhiteSpace(DeviceDetails.DeviceId))
            {
                DeviceDetails.DeviceId = GetDeviceId().ToString();
            }

            Preferences.Set("DeviceID", DeviceDetails.DeviceId);

            // A blank PushKey or FriendlyName is not written, so the previously stored value
            // remains.
            if (!string.IsNullOrWhiteSpace(DeviceDetails.PushKey))
            {
                Preferences.Set("PushKey", DeviceDetails.PushKey);
            }

            if (!string.IsNullOrWhiteSpace(DeviceDetails.FriendlyName))
            {
                Preferences.Set("FriendlyName", DeviceDetails.FriendlyName);
            }
        }

        private async ValueTask Load()
        {
            // Once any property exists, DeviceID, PushKey, FriendlyName and StoredNotifications
            // are read from it; a missing key reads as null, so the rest is still moved.
            string OldValue(string key) => Xamarin.Forms.Application.Current.Properties.TryGetValue(key, out var value) ? (string)value : null;

            // An empty Properties store means there is nothing to migrate, and all fields keep
            // their defaults.
            if (Xamarin.Forms.Application.Current.Properties.Count != 0)
            {
                DeviceDetails.DeviceId = OldValue("DeviceID");
                DeviceDetails.PushKey = OldValue("PushKey");
                DeviceDetails.FriendlyName = OldValue("FriendlyName");

                // Passing true reads users from the legacy Properties, and GetStoredUserData also
                // moves them into SecureStorage.
                var storedUserData = await GetStoredUserData(true);

                try
                {
                    // Blank data leaves Users as is; data that fails to deserialize resets it to
                    // an empty list.
                    if (!string.IsNullOrWhiteSpace(storedUserData))
                    {
                        Users = GenericFunctions.DeSerialize<ObservableCollection<LocalUser>>(storedUserData, true);
                    }
                }
                catch (Exception)
                {
                    Users = new ObservableCollection<LocalUser>();
                }

                var serialisedNotifications = OldValue("StoredNotifications");

                try
                {
                    if (!string.IsNullOrWhiteSpace(serialisedNotifications))
                    {
                        Notifications = GenericFunctions.DeSerialize<ObservableCollection<Notification>>(serialisedNotifications, true);
                    }
                }
                catch (Exception)
                {
                    Notifications = new ObservableCollection<Notification>();
                }
            }
        }

        /// <summary>
        /// Reads device fields from Preferences with empty defaults. A missing DeviceID is
        /// generated and stored at once, so later loads return the same value.
        /// </summary>
        private async ValueTask LoadV2()
        {
            DeviceDetails.DeviceId = Preferences.Get("DeviceID", string.Empty);
            if (string.IsNullOrWhiteSpace(DeviceDetails.DeviceId))
            {
                DeviceDetails.DeviceId = GetDeviceId().ToString();

                Preferences.Set("DeviceID", DeviceDetails.DeviceId);
            }

            DeviceDetails.PushKey = Preferences.Get("PushKey", string.Empty);
            DeviceDetails.FriendlyName = Preferences.Get("FriendlyName", string.Empty);

            // Passing false makes Preferences the fallback source for users.
            var storedUserData = await GetStoredUserData();

            try
            {
                if (!string.IsNullOrWhiteSpace(storedUserData))
                {
                    Users = GenericFunctions.DeSerialize<ObservableCollection<LocalUser>>(storedUserData, true);
                }
            }
            catch (Exception)
            {
                Users = new ObservableCollection<LocalUser>();
            }

            var serialisedNotifications = Preferences.Get("StoredNotifications", string.Empty);

            try
            {
                if (!string.IsNullOrWhiteSpace(serialisedNotifications))
                {
                    Notifications = GenericFunctions.DeSerialize<ObservableCollection<Notification>>(serialisedNotifications, true);
                }
            }
            catch (Exception)
            {
                Notifications = new ObservableCollection<Notification>();
            }
        }

        /// <summary>
        /// Reads SecureStorage first and returns a non-blank value from it. If SecureStorage
        /// throws, the fallback copy (Properties or Preferences) is returned as is. If
        /// SecureStorage is empty, the fallback copy is read and, when non-blank, moved into
        /// SecureStorage and removed from its source. Example: SecureStorage is empty and
        /// Preferences holds the list, so the list is copied, the key removed and the text
        /// returned. Any exception, such as a missing Properties key, yields null.
        /// </summary>
        private async ValueTask<string> GetStoredUserData(bool isOld = false)
        {
            string serialisedUsers;

            try
            {
                try
                {
                    serialisedUsers = await SecureStorage.GetAsync("StoredUsers");

                    if (!string.IsNullOrWhiteSpace(serialisedUsers))
                    {
                        return serialisedUsers;
                    }
                }
                catch
                {
                    if (isOld)
                    {
                        return (string)Xamarin.Forms.Application.Current.Properties["StoredUsers"];
                    }
                    else
                    {
                        return Preferences.Get("StoredUsers", null);
                    }
                }

                serialisedUsers = isOld
                    ? (string)Xamarin.Forms.Application.Current.Properties["StoredUsers"]
                    : Preferences.Get("StoredUsers", null);

                if (!string.IsNullOrWhiteSpace(serialisedUsers))
                {
                    await SecureStorage.SetAsync("StoredUsers", serialisedUsers);

                    if (isOld)
                    {
                        Xamarin.Forms.Application.Current.Properties.Remove("StoredUsers");
                    }
                    else
                    {
                        Preferences.Remove("StoredUsers");
                    }
                }
            }
            catch
            {
                return null;
            }

            return serialisedUsers;
        }

        private Guid GetDeviceId()
        {
            // MD5 always yields 16 bytes, the exact length Guid(byte[]) requires, so the same
            // device id maps to the same Guid every time.
            var uniqueId = Xamarin.Forms.DependencyService.Get<IDevice>().GetId();

            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.Default.GetBytes(uniqueId));

                return new Guid(hash);
            }
        }

        private void ClearProperties()
        {
            // The clear is persisted with SavePropertiesAsync, whose task is not awaited, so Init
            // continues without waiting for the write.
            Xamarin.Forms.Application.Current.Properties.Clear();
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }
    }
}
