/*
 * Request and response for a card-token flow: the request names guest, property, redirect URL,
 * merchant reference, currency and an optional skip3DS choice; the response returns success, a
 * redirect URL and a message.
 */
namespace SOLRITRA.PublicAPIModels.Guest
{
    public class SOLRITRAPayTokenRequest
    {
        public int guestId { get; set; }
        public int propertyId { get; set; }
        public string redirectURL { get; set; }
        public string merchantReference { get; set; }
        public string currencyCode { get; set; }
        public bool? skip3DS { get; set; }
    }

    public class SOLRITRAPayTokenResponse
    {
        public bool success { get; set; }
        public string redirectURL { get; set; }
        public string message { get; set; }
    }
}
