/*
 * An add-on on a reservation for a from/to date range. It names the add-on, its type and its
 * sundry by both id and name. It holds the amount and flags for daily charges, the sundry amount
 * and the housekeepers report.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationAddOn
    {
        public int id { get; set; }
        public string addOn { get; set; }
        public string addOnType { get; set; }
        public int addOnId { get; set; }
        public int addOnTypeId { get; set; }
        public double amount { get; set; }
        public bool appearOnHousekeepersReport { get; set; }
        public bool chargesRequiredDaily { get; set; }
        public bool chargesRequiredDailyIncludeToDate { get; set; }
        public DateTime fromDate { get; set; }
        public string sundry { get; set; }
        public int sundryId { get; set; }
        public bool useAmountFromSundry { get; set; }
        public DateTime toDate { get; set; }
    }
}
