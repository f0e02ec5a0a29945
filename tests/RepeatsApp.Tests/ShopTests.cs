/*
 * Drives the over-the-counter shop reached after ordering a repeat. Items are added, quantities
 * raised, and totals checked on the confirm order page. AtTheShop sets up an exempt patient with
 * repeat 101 and a saved card, then starts the app with a card for the payment drop-in.
 */
using Xunit;

namespace RepeatsApp.Tests
{
    // Shop (over-the-counter) items added to an order.
    public class ShopTests
    {
        // An exempt patient with one repeat and a saved card (shop items are paid for), at the shop.
        static PhoneSession AtTheShop()
        {
            var phone = new PhoneSession();
            // The patient is exempt, so in these totals only the shop items carry a price.
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), 101);
            Patients.AddCard(account);
            phone.Start(card: "tok-visa-1111-12/99,1111,Visa,true");
            Patients.SignIn(phone);
            phone.Tap("Order medication");
            phone.Tap("Order all");
            Assert.Contains("Recommended for you", phone.Tap("Continue"));
            return phone;
        }

        [Fact]
        public void ShopItemsAreInTheBasketAtConfirmOrderAndCanBeEdited()
        {
            using var phone = AtTheShop();
            // Each product's Add and + buttons follow its name, so their numbers are one and two
            // past the name's item.
            phone.Run($"tap {phone.Find("Hay fever") + 1}"); // Add
            phone.Run($"tap {phone.Find("Vitamin D") + 1}");
            phone.Run($"tap {phone.Find("Vitamin D") + 2}"); // +
            phone.Tap("Proceed to checkout");
            phone.Tap("Select Address");
            string order = phone.Tap("button: Select");
            Assert.Contains("Hay fever relief 30 tablets\n1\n£4.49", order);
            Assert.Contains("Vitamin D 1000IU 90 tablets\n2\n£3.99", order); // the offer price
            // 4.49 + 2 × 3.99 = 12.47, using the offer price, with nothing for the repeat.
            Assert.Contains("Total\n£12.47", order);
            // The first Edit link belongs to the repeat, so the shop items' Edit is the next item.
            phone.Run($"tap {phone.Find("link: Edit") + 1}"); // the shop items' Edit
            phone.Run($"tap {phone.Find("Hand sanitiser") + 1}");
            phone.Tap("Proceed to checkout");
            // 14.96 − 12.47 = 2.49, which is what Hand sanitiser adds.
            Assert.Contains("Total\n£14.96", phone.Tap("button: Select"));
        }

        [Fact]
        public void ItemPastItsRestrictionQuantityShowsTheRestriction()
        {
            using var phone = AtTheShop();
            phone.Run($"tap {phone.Find("Hay fever") + 1}");
            // The first + raises hay fever relief to 2 and shows the restriction notice.
            string screen = phone.Run($"tap {phone.Find("Hay fever") + 2}");
            Assert.Contains("we have placed a quantity restriction on this item", screen);
            // A further + leaves the quantity at 2.
            Assert.Contains("Hay fever relief Non-drowsy antihistamine tablets Read more £4.49 30 tablets ★ ★ ★ ★ ★ − 2 +", phone.Run($"tap {phone.Find("Hay fever") + 2}"));
        }
    }
}
