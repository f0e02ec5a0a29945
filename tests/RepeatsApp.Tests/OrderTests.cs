/*
 * Drives ordering from the dashboard: checkout, adding repeats by barcode and by name and deleting
 * one, a CCG-restricted surgery, the due-date and early-order rules, lithium and warfarin levels,
 * and the charge shown at checkout. Most tests set up accounts through Patients and then act
 * through the PhoneSession. DueDateMustBeAWorkingDay also reads BankHolidays and calls the
 * IsWorkingDay rule directly. SignedIn returns a started session that the caller owns and must
 * dispose, which its callers do with using.
 */
extern alias core;
using System;
using System.Linq;
using core::RepeatsApp.LocalBusinessLogic;
using core::RepeatsApp.LocalBusinessLogic.ValidationRules;
using Xunit;

namespace RepeatsApp.Tests
{
    // The dashboard, ordering repeats, adding and deleting a repeat, a CCG-restricted surgery.
    public class OrderTests
    {
        /// <summary>
        /// These are seed item ids, which Patients.AddRepeats matches against ItemId.
        /// </summary>
        const int Paracetamol = 101, Amlodipine = 102, Warfarin = 105, Lithium = 106;

        // An exempt patient with these repeats, signed in.
        static PhoneSession SignedIn(int surgeryId, params int[] repeats)
        {
            // The session is not disposed here, because it is returned to the caller.
            var phone = new PhoneSession();
            Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, surgeryId: surgeryId, exempt: true), repeats);
            phone.Start();
            Patients.SignIn(phone);
            return phone;
        }

        [Fact]
        public void TwoRepeatsInTheBasketAreOrdered()
        {
            using var phone = new PhoneSession();
            // The patient is exempt, so the checkout ends on ConfirmOrder without a payment page.
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), Paracetamol, Amlodipine);
            phone.Start();
            string dashboard = Patients.SignIn(phone);
            Assert.Contains("Bank holiday opening", dashboard);
            Assert.DoesNotContain("iPhone", dashboard); // an iOS alert
            string confirm = Patients.Checkout(phone);
            Assert.Contains("=== ConfirmOrder", confirm);
            Assert.Contains("Amlodipine 5mg tablets One tablet daily", confirm); // a line names its medicine
            Assert.Contains("Order placed", phone.Tap("Place order"));
            // Both repeats go on one stored order.
            Assert.Equal(2, Assert.Single(account.Orders).Items.Count);
            phone.Tap("Return to dashboard");
            // After ordering, the repeats list shows the ordered items as "In progress".
            Assert.Contains("In progress", phone.Tap("Order medication"));
        }

        [Fact]
        public void MedicationFoundByNameAndByBarcodeIsAddedAndOneIsDeleted()
        {
            using var phone = new PhoneSession();
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), Paracetamol);
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Order medication");
            phone.Tap("Add new medication");
            phone.Tap("Scan medication barcode");
            phone.Run("scan 5000123400042");
            phone.Run("back"); // the scan done, a search by name
            phone.Type("Search", "amlo");
            phone.Run("show"); // the look-up waits for typing to pause (a timer the phone does not see)
            phone.Tap("button: Amlodipine 10mg");
            // Tapping the found medicine adds it and goes back to RepeatsList.
            Assert.Contains("--> RepeatsList", phone.Tap("Amlodipine 10mg"));
            phone.Tap("Add new medication");
            phone.Tap("Scan medication barcode");
            phone.Run("scan 5000123400042");
            // The same barcode scan offers Atorvastatin, which is added here.
            Assert.Contains("--> RepeatsList", phone.Tap("Atorvastatin"));
            phone.Tap("Amlodipine 10mg");
            phone.Tap("Delete");
            // Deleting Amlodipine leaves neither its name nor "In progress" on the list.
            Assert.DoesNotMatch("Amlodipine|In progress", phone.Run("yes"));
            // The check also pins the order in which the repeats are stored.
            Assert.Equal(new[] { "Paracetamol 500mg tablets", "Atorvastatin 20mg tablets" }, account.Repeats.Select(r => r.Description));
        }

        [Fact]
        public void CcgRestrictedSurgeryIsOrderedFromDirectly()
        {
            using var phone = SignedIn(2, Paracetamol);
            Assert.Contains("=== CCGRestricted", phone.Tap("Order medication"));
            // The surgery's phone number opens as a tel: link.
            Assert.Contains("OPEN tel:0113 496 0102", phone.Tap("0113 496 0102"));
            Assert.Contains("OPEN https://online.systmone.example/", phone.Tap("systmone"));
        }

        [Fact]
        public void DueDateMustBeAWorkingDay()
        {
            using var phone = new PhoneSession();
            // The due date is cleared, so the repeats list asks for one and can show the "When do
            // you need" prompt.
            Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), Paracetamol).Details.PrescriptionDueDate = null;
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Order medication");
            // Adding (13 − day of week) % 7 days to today+4 gives the first Saturday at least 4
            // days ahead. For example, a Saturday (6) adds 0 and a Sunday (0) adds 6. The date
            // stays past the popup's 3-day minimum.
            var saturday = DateTime.Today.AddDays(4 + (13 - (int)DateTime.Today.AddDays(4).DayOfWeek) % 7);
            phone.Run($"date {phone.Find("Due date")} {saturday:yyyy-MM-dd}");
            Assert.Contains("Cannot be a weekend", phone.Tap("Save"));
            // The popup allows 3 days to 3 months ahead; in parts of September no bank holiday falls
            // in it, and then the popup's own rule is asked about the next one.
            var holiday = BankHolidays.Instance.BankHolidayList.Where(d => d >= DateTime.Today.AddDays(4)).Min();
            // Item3 of Validate's result holds the message. On the phone path, the output of the
            // date entry and of Save are joined, so either one may contain the refusal.
            string refused = holiday > DateTime.Today.AddMonths(3) ? new IsWorkingDay().Validate($"{holiday:dd/MM/yyyy}").Item3
                : phone.Run($"date {phone.Find("Due date")} {holiday:yyyy-MM-dd}") + phone.Tap("Save");
            Assert.Contains("Cannot be a bank holiday", refused);
            // The Monday after that Saturday is moved on a day at a time while it is a bank
            // holiday.
            var workday = saturday.AddDays(2);
            while (BankHolidays.Instance.BankHolidayList.Contains(workday)) workday = workday.AddDays(1);
            phone.Run($"date {phone.Find("Due date")} {workday:yyyy-MM-dd}");
            // The prompt is gone after Save, which means the date was accepted.
            Assert.DoesNotContain("When do you need", phone.Tap("Save"));
        }

        [Fact]
        public void EarlyOrderReasonRefusesSymbolsAndOver120Characters()
        {
            using var phone = SignedIn(1, Paracetamol);
            phone.Tap("Order medication");
            phone.Tap("Order all");
            phone.Run($"toggle {phone.Find("checkbox")}");
            phone.Tap("Continue");
            phone.Run($"pick {phone.Find("Reason for ordering early")} Other");
            // The refusal appears as the text is typed, since Type returns the screen.
            Assert.Contains("Your reason cannot include symbols", phone.Type("details", "Back early!"));
            // No "-->" on the screen means Continue did not move to another page.
            Assert.DoesNotContain("-->", phone.Tap("Continue"));
            // 121 characters is one over the limit.
            Assert.Contains("Your reason cannot exceed 120 characters", phone.Type("details", new string('a', 121)));
            Assert.DoesNotContain("-->", phone.Tap("Continue"));
            phone.Type("details", "Travelling abroad for work");
            Assert.Contains("--> OTCList", phone.Tap("Continue"));
        }

        [Fact]
        public void LithiumAndWarfarinLevelsMustBeNumbers()
        {
            // The lithium questions come first, then the warfarin ones.
            using var phone = SignedIn(1, Lithium, Warfarin);
            phone.Tap("Order medication");
            phone.Tap("Order all");
            Assert.Contains("As you're ordering Lithium", phone.Tap("Continue"));
            phone.Tap("modal_close");
            phone.Type("not be above", "high");
            phone.Type("not be below", "0.5");
            phone.Type("checked blood level", "0.7");
            // "high" in a level field is not a number, so Continue stays put until it is replaced
            // with "1.0".
            Assert.DoesNotContain("-->", phone.Tap("Continue"));
            phone.Type("not be above", "1.0");
            Assert.Contains("As you're ordering Warfarin", phone.Tap("Continue"));
            phone.Tap("modal_close");
            phone.Type("last INR", "2.5");
            phone.Type("target INR", "two");
            // "two" is refused in the same way, and the digits "2.5" let the order go on.
            Assert.DoesNotContain("-->", phone.Tap("Continue"));
            phone.Type("target INR", "2.5");
            Assert.Contains("--> OTCList", phone.Tap("Continue"));
        }

        [Theory]
        [InlineData(true, "Free")]
        [InlineData(false, "£19.80")]
        public void PrescriptionsAreChargedOnlyWithoutAnExemption(bool exempt, string total)
        {
            using var phone = new PhoneSession();
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: exempt), Paracetamol, Amlodipine);
            Patients.AddCard(account);
            phone.Start(card: "tok-visa-1111-12/99,1111,Visa,true");
            Patients.SignIn(phone);
            string screen = Patients.Checkout(phone);
            // A patient who pays reaches the payment selection first, and selecting the saved card
            // leads on to the totals.
            if (!exempt) screen = phone.Tap("button: Select");
            Assert.Contains($"Prescriptions\n{total}", screen);
            Assert.Contains($"Total\n{total}", screen);
        }
    }
}
