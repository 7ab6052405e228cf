namespace SOLRITRA.PublicAPIModels.Guest
{
    /// <summary>
    /// Gift Card for a Guest
    /// </summary>
    public class GuestGiftCard
    {
        /// <summary>
        /// Gift Card Id
        /// </summary>
        public int giftCardId { get; set; }
        /// <summary>
        /// The property Id the Gift Card was created for
        /// </summary>
        public int propertyId { get; set; }
        /// <summary>
        /// Guest Id the Gift Card belongs to
        /// </summary>
        public int guestId { get; set; }
        /// <summary>
        /// The initial gift card value
        /// </summary>
        public decimal amount { get; set; }
        /// <summary>
        /// The value of the Gift Card not redeemed
        /// </summary>
        public decimal remainingAmount { get; set; }
    }
}
