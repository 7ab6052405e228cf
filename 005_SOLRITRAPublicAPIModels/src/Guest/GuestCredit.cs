namespace SOLRITRA.PublicAPIModels.Guest
{
    /// <summary>
    /// A Guest Credit, e.g. a prepayment etc
    /// </summary>
    public class GuestCredit
    {
        /// <summary>
        /// The property Id the Guest Credit was created for
        /// </summary>
        public int propertyId { get; set; }
        /// <summary>
        /// The guest the credit was created for
        /// </summary>
        public int guestId { get; set; }
        /// <summary>
        /// The value of the Guest Credit
        /// </summary>
        public decimal amount { get; set; }
        /// <summary>
        /// The value of the Guest Credit amount that is still available for spending
        /// </summary>
        public decimal remainingAmount { get; set; }
        /// <summary>
        /// Description of the Guest Credit, e.g. created for future booking payment
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// The Account Id that the Guest Credit was posted to
        /// </summary>
        public int accountId { get; set; }
    }
}
