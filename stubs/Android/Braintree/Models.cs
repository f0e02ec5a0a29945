// Stands in for the Braintree Android SDK's models (com.braintreepayments.api.models): Configuration,
// PaymentMethodNonce, CardNonce, ThreeDSecureInfo, ThreeDSecureRequest, ThreeDSecurePostalAddress,
// ThreeDSecureLookup.
namespace Com.Braintreepayments.Api.Models
{
    /// <summary>
    /// The merchant's Braintree configuration; nothing here reads it.
    /// </summary>
    public class Configuration : Java.Lang.Object
    {
    }

    /// <summary>
    /// A one-time token standing for a payment method, which the merchant's server charges.
    /// </summary>
    public abstract class PaymentMethodNonce : Java.Lang.Object
    {
        protected PaymentMethodNonce(string nonce)
        {
            Nonce = nonce;
        }

        public string Nonce { get; }
    }

    /// <summary>
    /// A card's nonce, with what may be shown of the card and its 3-D Secure outcome.
    /// </summary>
    public class CardNonce : PaymentMethodNonce
    {
        public CardNonce(string nonce, string lastFour, string cardType, bool liabilityShifted) : base(nonce)
        {
            LastFour = lastFour;
            CardType = cardType;
            ThreeDSecureInfo = new ThreeDSecureInfo(liabilityShifted);
        }

        public string LastFour { get; }
        public string CardType { get; }
        public ThreeDSecureInfo ThreeDSecureInfo { get; }
    }

    /// <summary>
    /// The 3-D Secure outcome: with the liability shifted, the card issuer bears a fraud loss.
    /// </summary>
    public class ThreeDSecureInfo : Java.Lang.Object
    {
        public ThreeDSecureInfo(bool liabilityShifted)
        {
            IsLiabilityShifted = liabilityShifted;
        }

        public bool IsLiabilityShifted { get; }
    }

    /// <summary>
    /// What 3-D Secure verifies: the nonce, the amount and who pays.
    /// </summary>
    public class ThreeDSecureRequest : Java.Lang.Object
    {
        public string Nonce { get; set; }
        public string Amount { get; set; }
        public string Email { get; set; }
        public ThreeDSecurePostalAddress BillingAddress { get; set; }
    }

    public class ThreeDSecurePostalAddress : Java.Lang.Object
    {
        public string GivenName { get; set; }
        public string Surname { get; set; }
        public string PhoneNumber { get; set; }
        public string StreetAddress { get; set; }
        public string ExtendedAddress { get; set; }
        public string Locality { get; set; }
        public string PostalCode { get; set; }
    }

    /// <summary>
    /// The lookup's answer, carrying the nonce the verification ends with.
    /// </summary>
    public class ThreeDSecureLookup : Java.Lang.Object
    {
        internal ThreeDSecureLookup(CardNonce cardNonce)
        {
            CardNonce = cardNonce;
        }

        public CardNonce CardNonce { get; }
    }
}
