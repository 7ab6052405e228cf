/*
 * Holds one stored payment card for a property: holder name, card type, expiry, last four digits,
 * a token string and related transaction references.
 */
namespace SOLRITRA.PublicAPIModels.Guest
{
    public class CCToken
    {
        public string cardHolderName { get; set; }
        public string cardType { get; set; }
        public string expiryDate { get; set; }
        /// <summary>
        /// Held as an int, so leading zeros are lost; 0042 reads back as 42.
        /// </summary>
        public int lastFourDigitsOfCard { get; set; }
        public string token { get; set; }
        public string description { get; set; }
        public string relatedSecurityKey { get; set; }
        public string relatedTxAuthNo { get; set; }
        public string relatedVendorTxCode { get; set; }
        public string relatedVPSTxId { get; set; }
        public int propertyId { get; set; }
    }
}
