/*
 * Two date-range shapes for the occupancy and revenue report: a Start/End pair, and a cutoff date
 * combined with such a pair.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reports.OccupancyAndRevenue
{
    public class DateBetween
    { 
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class PriorToDateCompare
    {
        public DateTime reservationsMadePriorTo { get; set; }
        public DateBetween reservationsBetween { get; set; }
    }
}
