/*
 * Pairs a reservation id with its list of per-date RevenueDailyBreakdownBasic entries.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationRevenueDailyBreakdownBasic
    {
        public int reservationId { get; set; }
        public List<RevenueDailyBreakdownBasic> dailyRevenue { get; set; }
    }
}
