/*
 * Parameters for the occupancy report. It takes two grouping levels, each chosen from its own
 * nested enum, plus a date range, id lists, day-of-week names as strings and several bool output
 * switches.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.Occupancy
{
    /// <summary>
    /// Request to Occupancy report
    /// </summary>
    public class Request
    {
        /// <summary>
        /// This enum is int-backed with explicit values. Since none is 0, groupBy1 reads none when
        /// not set.
        /// </summary>
        public enum GroupBy1 : int
        {
            none = 0,
            property = 1,
            propertyState = 2,
            category = 3,
            categoryGrouping = 4,
            dayOfTheWeek = 5
        }
        public GroupBy1 groupBy1 { get; set; }

        /// <summary>
        /// GroupBy2 is numbered apart from GroupBy1 and has no propertyState, so the same int means
        /// different things. For example, 3 is category in GroupBy1 but categoryGrouping here, and
        /// 2 is propertyState there but category here.
        /// </summary>
        public enum GroupBy2 : int
        {
            none = 0,
            property = 1,
            category = 2,
            categoryGrouping = 3,
            dayOfTheWeek = 4
        }
        public GroupBy2 groupBy2 { get; set; }


        public bool breakdownAdultChildInfants { get; set; }
        public List<int> categoryIds { get; set; }
        public bool dailyBreakdown { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<string> dayOfTheWeek { get; set; }
        public bool includeInfantsInOccupantsTotal { get; set; }
        public List<int> propertyIds { get; set; }
        public bool replaceOccupantsWithGuestNights { get; set; }
        public string roomStatistics { get; set; }
        public int categoryGrouping { get; set; }
        public bool includeUniqueGuestCount { get; set; }
        public bool includeReservationIds { get; set; }
    }
}
