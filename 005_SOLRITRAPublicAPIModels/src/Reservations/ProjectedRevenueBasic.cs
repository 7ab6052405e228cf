/*
 * Projected revenue totals for discount, package, revenue and tax, with a per-date list of
 * ProjectedRevenueDailyBreakdownBasic.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ProjectedRevenueBasic
    {
        public decimal discount { get; set; }
        public decimal package { get; set; }
        public decimal revenue { get; set; }
        public decimal tax { get; set; }
        public List<ProjectedRevenueDailyBreakdownBasic> dailyBreakdown { get; set; }
    }
}
