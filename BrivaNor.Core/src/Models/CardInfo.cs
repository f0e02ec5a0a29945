namespace RepeatsApp.Models
{
    /// <summary>
    /// A stored payment card, as the service sends it (encrypted with the session key) or as the
    /// drop-in returns a new one.
    /// </summary>
    public class CardInfo
    {
        public string Token { get; set; }

        public string Nonce { get; set; }

        public string MaskedNumber { get; set; }

        public string LastFour { get; set; }

        public string CardType { get; set; }

        public string ImageUrl { get; set; }

        public string ExpirationDate { get; set; }

        public string ExpirationMonth { get; set; }

        public string ExpirationYear { get; set; }

        public bool IsDefault { get; set; }
    }
}
