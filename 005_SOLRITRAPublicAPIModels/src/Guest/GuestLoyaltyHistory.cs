/*
 * One loyalty activity line for a guest account on a date, with amount, activity text and the
 * guest's spend for the calendar year.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Guest
{
    public class GuestLoyaltyHistory
    {
        public int guestId { get; set; }
        public int accountId { get; set; }
        public DateTime theDate { get; set; }
        public string description { get; set; }
        public decimal amount { get; set; }
        public string activity { get; set; }
        public decimal spendForCalendarYear { get; set; }
    }
}
