namespace RepeatsApp.Models
{
    /// <summary>
    /// The 3-D Secure payload handed to the Braintree drop-in: the amount and the payer's details.
    /// </summary>
    public class ThreeDSecure
    {
        public string Amount { get; set; }

        public double? PrescriptionTotal { get; set; }

        public double? OTCTotal { get; set; }

        public string Nonce { get; set; }

        public string Firstname { get; set; }

        public string Surname { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public string StreetAddress { get; set; }

        public string ExtendedAddress { get; set; }

        public string Locality { get; set; }

        public string PostalCode { get; set; }
    }
}
