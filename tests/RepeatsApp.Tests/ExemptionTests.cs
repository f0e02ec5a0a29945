/*
 * Tests the exemption pages end to end: adding one at checkout so that the order is free, editing
 * it from the menu, deleting the last one, and refusing a missing expiry date. The Toggle helper
 * finds a type's switch on the current page, and the tests check both the screens and the
 * account's exemptions in the server store.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using RepeatsAppService.Models.Data;
using Xunit;

namespace RepeatsApp.Tests
{
    // Add, edit, view and delete an NHS prescription exemption.
    public class ExemptionTests
    {
        // A type's switch is the item printed just before its description.
        static void Toggle(PhoneSession phone, string type)
        {
            // Only the text from the last "=== " header is searched, so earlier page text held in
            // Screen cannot match the type.
            string page = phone.Screen.Substring(phone.Screen.LastIndexOf("=== ", StringComparison.Ordinal));
            string before = page.Substring(0, page.IndexOf(type, StringComparison.Ordinal));
            // The last "[n]" at a line start before the type's description is taken as its switch.
            // For example, "[4] …" just above "Maternity" gives "toggle 4". If no such line
            // exists, Last() throws.
            phone.Run("toggle " + Regex.Matches(before, @"^\[(\d+)\]", RegexOptions.Multiline).Last().Groups[1].Value);
        }

        [Fact]
        public void ExemptionAddedAtCheckoutMakesTheOrderFreeAndCanBeEdited()
        {
            using var phone = new PhoneSession();
            Patients.AddRepeats(phone.Server, Patients.Add(phone.Server), 101);
            phone.Start();
            Patients.SignIn(phone);
            Patients.Checkout(phone);
            phone.Tap("I am exempt");
            Toggle(phone, "Maternity");
            phone.Run($"date {phone.Find("Expiry date")} 2030-03-31");
            // Confirming the new exemption returns to the order, which is now free.
            Assert.Contains("Total\nFree", phone.Tap("Confirm"));
            phone.Run("menu");
            Assert.Contains("31 March 2030", phone.Tap("Exemptions"));
            phone.Tap("Edit");
            Toggle(phone, "Medical");
            phone.Run($"date {phone.Find("Expiry date")} 2031-01-15");
            string list = phone.Tap("Save Changes");
            Assert.Contains("=== ExemptionList", list);
            Assert.Contains("Medical exemption certificate\n15 January 2031", list);
        }

        [Fact]
        public void DeletingTheLastExemptionLeadsToAddingOne()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server, exempt: true);
            // The exemption is put straight into the store with type id 4, which the list then
            // shows as "Medical exemption certificate".
            var exemption = new Exemption { ExemptionId = phone.Server.Store.NextId(), ExemptionTypeId = 4, ExemptionStatusId = 1, ExpiryDate = DateTime.Today.AddYears(1) };
            account.Exemptions.Add(exemption);
            phone.Start();
            Patients.SignIn(phone);
            phone.Run("menu");
            Assert.Contains("Medical exemption certificate", phone.Tap("Exemptions"));
            Assert.Contains("CONFIRM : Are you sure you wish to delete this exemption?", phone.Tap("Delete"));
            // Deleting the only exemption leads on to the add page instead of an empty list.
            Assert.Contains("=== AddExemption", phone.Run("yes"));
            // The deletion is a flag on the stored object, which stays in the list.
            Assert.True(exemption.IsDeleted);
        }

        [Fact]
        public void ExemptionWithAnExpiryRefusesAnEmptyDate()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            phone.Run("menu");
            phone.Tap("Exemptions");
            Toggle(phone, "Maternity");
            string screen = phone.Tap("Confirm");
            Assert.Contains("Please enter the expiry date of your exemption", screen);
            Assert.Contains("=== AddExemption", screen);
            // The refused form stores no exemption at all.
            Assert.Empty(account.Exemptions);
        }
    }
}
