/*
 * Holds card details for vault storage, tied to a reservation and a guest.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class SOLRITRAVaultToken
    {
        public string cardHolderName { get; set; }
        public string cardType { get; set; }
        public string expiryDate { get; set; }
        public string cardNumber { get; set; }
        public string ccv { get; set; }
        public int reservationId { get; set; }
        public int guestId { get; set; }
        /// <summary>
        /// This is an int, so last digits such as 0042 are stored as 42.
        /// </summary>
        public int lastFourDigitsOfCard { get; set; }
    }
}
