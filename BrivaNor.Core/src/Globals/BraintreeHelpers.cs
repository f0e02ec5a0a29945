/*
 * Builds the payload for a 3-D Secure check from shared app state, and keeps a timestamped token
 * in that same state. Generate3DSecurePayload adds up the prices of repeat items marked InBasket
 * and of each OTC basket line, keeping the two subtotals apart. It then makes sure an active
 * address is set and copies the user's contact details. SetBraintreeToken stores the token with
 * the local time, and IsTokenValid reads that time back, so a token counts only after
 * SetBraintreeToken has run.
 */
using System;
using System.Linq;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using Xamarin.Forms;

namespace RepeatsApp.Globals
{
    public static class BraintreeHelpers
    {
        public static ThreeDSecure Generate3DSecurePayload(string nonce = null)
        {
            double? myRxTotals = null;
            var myTotal = 0.0;

            foreach (var rxItem in SharedData.Instance.CurrentUser.MyRepeatItems.Where(b => b.InBasket))
                myTotal += rxItem.ItemCost;

            // The prescription subtotal stays null unless the basket items cost more than zero, so
            // zero-cost items report null rather than 0.
            if (myTotal > 0)
                myRxTotals = myTotal;

            double? myOTCTotals = null;
            if (SharedData.Instance.OTCBasketItems.Count > 0)
            {
                // Starting at 0.0 is needed: adding to a null double? yields null, so the OTC
                // subtotal would never grow.
                myOTCTotals = 0.0;
                foreach (var otcItem in SharedData.Instance.OTCBasketItems)
                {
                    // Example: a quantity of 2 at 3.50 adds 7.00 to both the OTC subtotal and the
                    // overall total.
                    var itemCost = otcItem.Quantity * otcItem.Price;
                    myOTCTotals += itemCost;
                    myTotal += itemCost;
                }
            }

            var mySharedInstance = SharedData.Instance;

            // Falls back to the default address, then to the first one. First throws if the
            // address list is empty.
            if (mySharedInstance.ActiveAddress == null)
            {
                mySharedInstance.ActiveAddress =
                    mySharedInstance.CurrentUser.MyDetails.AddressList.FirstOrDefault(b => b.IsDefault);

                if (mySharedInstance.ActiveAddress == null)
                    mySharedInstance.ActiveAddress = mySharedInstance.CurrentUser.MyDetails.AddressList.First();
            }


            return new ThreeDSecure
            {
                Amount = myTotal.ToString(),
                PrescriptionTotal = myRxTotals,
                OTCTotal = myOTCTotals,
                Nonce = nonce,
                Firstname = mySharedInstance.CurrentUser.MyDetails.Firstname,
                Surname = mySharedInstance.CurrentUser.MyDetails.Surname,
                Email = mySharedInstance.CurrentUser.MyDetails.Email,
                PhoneNumber = mySharedInstance.CurrentUser.MyDetails.MobileNumber,
                StreetAddress = mySharedInstance.ActiveAddress.Line1,
                ExtendedAddress = mySharedInstance.ActiveAddress.Line2,
                Locality = mySharedInstance.ActiveAddress.City,
                PostalCode = mySharedInstance.ActiveAddress.Postcode
            };
        }

        public static void SetBraintreeToken(string token)
        {
            SharedData.Instance.BraintreeToken = new Tuple<string, DateTime>(token, DateTime.Now);
        }

        public static bool IsTokenValid()
        {
            var myToken = SharedData.Instance.BraintreeToken;
            if (myToken != null)
            {
                // A token set at 09:00 passes until 21:00 the same day.
                return myToken.Item2 >= DateTime.Now.AddHours(-12); //Assume lifetime of 12hours for the token
            }

            return false;
        }
    }
}
