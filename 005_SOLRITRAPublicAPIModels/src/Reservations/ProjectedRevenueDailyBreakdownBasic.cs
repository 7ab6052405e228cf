/*
 * One date's entry in a projected revenue breakdown: the discount, revenue and tax for that date.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ProjectedRevenueDailyBreakdownBasic
    {
        public DateTime breakdownDate { get; set; }
        public decimal discount { get; set; }
        public decimal revenue { get; set; }
        public decimal tax { get; set; }
    }
}
