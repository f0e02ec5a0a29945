// Runs the PhoneHost program for a test. Only a test's own call gives the payment stand-in a card:
// "--card NONCE,LASTFOUR,TYPE,LIABILITYSHIFTED" (e.g. --card tok-4111-1225,1111,Visa,true).
using System;
using Com.Braintreepayments.Api;
using Com.Braintreepayments.Api.Models;

static class Runner
{
    static void Main(string[] args)
    {
        if (args.Length == 2 && args[0] == "--card")
        {
            var card = args[1].Split(',');
            BraintreeStandIn.Card = new CardNonce(card[0], card[1], card[2], bool.Parse(card[3]));
        }
        PhoneHost.Program.Main();
    }
}
