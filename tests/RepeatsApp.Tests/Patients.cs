// Accounts put on the server stand-in before a test, and a sign-in through the app's own login page.
using System;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsAppServer;
using RepeatsAppService.Models.Data;
using Xunit;

namespace RepeatsApp.Tests
{
    public static class Patients
    {
        public const string Password = "Passw0rd!";

        /// <summary>A patient of the surgery given, with one default address and the server's first reminder cycle.</summary>
        public static Account Add(ServerHost server, string email = "jane@example.com", int surgeryId = 1, bool exempt = false)
        {
            var store = server.Store;
            var salt = RandomNumberGenerator.GetBytes(16);
            var account = new Account
            {
                Salt = salt,
                PasswordHash = Cryptography.HashPassword(Password, salt),
                Cycle = store.Seed.ReminderCycles[0],
                Details = new PatientDetails
                {
                    PatientId = store.NextId(), Title = "Ms", Firstname = "Jane", Surname = "Doe", Gender = "Female",
                    DateOfBirth = new DateTime(1980, 5, 5), Email = email, MobileNumber = "07700900123", IsExempt = exempt,
                    MySurgery = store.FindSurgery(surgeryId),
                    AddressList = new ObservableCollection<Address>
                    {
                        new Address { AddressId = Guid.NewGuid(), Line1 = "2 Albion Street", City = "Leeds", Postcode = "LS1 4AP", IsDefault = true },
                    },
                    DeviceDetails = new ObservableCollection<DeviceInfo>(),
                    MarketingInfo = new Marketing { DeliveryPreferences = new DeliveryPreferences() },
                },
            };
            lock (store) store.Accounts.Add(account);
            return account;
        }

        /// <summary>From the first screen of a new device: Login, email and password, optionally remembered
        /// (the user, or with <paramref name="remember"/> the user and the password); <paramref name="expected"/> is the page it ends on.</summary>
        public static string SignIn(PhoneSession phone, string email = "jane@example.com", bool remember = false, bool rememberUser = false,
            string expected = "=== Dashboard")
        {
            phone.Tap("Login");
            phone.Type("Email", email);
            phone.Type("Password", Password);
            if (remember || rememberUser) phone.Run($"toggle {phone.Find("Remember username")}");
            if (remember) phone.Run($"toggle {phone.Find("Remember password")}");
            string screen = phone.Tap("Log in");
            Assert.Contains(expected, screen);
            return screen;
        }

        /// <summary>The seed medicines with these ids as repeats (due date set), and for an exempt patient a live exemption (a prepayment certificate).</summary>
        public static Account AddRepeats(ServerHost server, Account account, params int[] itemIds)
        {
            lock (server.Store)
            {
                foreach (var id in itemIds)
                {
                    var item = Store.Clone(server.Store.Seed.Medicines.Find(m => m.Item.ItemId == id).Item);
                    item.ItemGuid = Guid.NewGuid();
                    account.Repeats.Add(item);
                }
                account.Details.PrescriptionDueDate = DateTime.Today.AddDays(10);
                if (account.Details.IsExempt)
                    account.Exemptions.Add(new Exemption { ExemptionId = server.Store.NextId(), ExemptionTypeId = 5, ExemptionStatusId = 1, ExpiryDate = DateTime.Today.AddYears(1) });
            }
            return account;
        }

        /// <summary>A saved default card, as the server keeps one; <paramref name="expiry"/> is MM/yyyy.</summary>
        public static void AddCard(Account account, string cardType = "Visa", string lastFour = "1111", string expiry = "12/2099")
        {
            string name = cardType.Replace(" ", "").ToLowerInvariant();
            account.Cards.Add(new CardInfo { Token = name + "-token", Nonce = name + "-nonce", LastFour = lastFour, MaskedNumber = "************" + lastFour,
                CardType = cardType, ImageUrl = $"http://127.0.0.1/cards/{name}.png", ExpirationMonth = expiry.Substring(0, 2), ExpirationYear = expiry.Substring(3),
                ExpirationDate = expiry, IsDefault = true });
        }

        /// <summary>From the Dashboard: every repeat in the basket, past the shop, to the default address; returns the next screen.</summary>
        public static string Checkout(PhoneSession phone)
        {
            phone.Tap("Order medication");
            phone.Tap("Order all");
            phone.Tap("Continue");
            phone.Tap("Proceed to checkout");
            return phone.Tap("Select Address");
        }
    }
}
