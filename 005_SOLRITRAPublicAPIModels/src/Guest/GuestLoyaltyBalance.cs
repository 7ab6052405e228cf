namespace SOLRITRA.PublicAPIModels.Guest
{
    public class GuestLoyaltyBalance
    {
        /// <summary>
        /// Both amounts are in currency. remainingSpend is the gap to the next level, for example
        /// 2000 target minus 1500 current gives 500.
        /// </summary>
        public int guestId { get; set; }
        public string loyaltyNumber { get; set; }
        // Total spend by Guest in current year
        public decimal currentSpend { get; set; }
        // Money to spend to achieve next loyalty level
        public decimal remainingSpend { get; set; }
        // Loyalty Account balance (available to spend if on last level)
        public decimal currentCredit { get; set; }
    }
}
