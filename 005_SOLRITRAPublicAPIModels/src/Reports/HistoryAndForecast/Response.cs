/*
 * Returns a list named Breakdown of ReportData rows, each stamped with theDate. Room counts are
 * int and revenue, rate and occupancy figures are decimal.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.HistoryAndForecast
{
    /// <summary>
    /// Response from HistoryAndForecast report
    /// </summary>
    public class Response
    {
        public List<ReportData> Breakdown { get; set; }
    }

    public class ReportData
    {
        public decimal accommodationRevenue { get; set; }
        public int arrivingRooms { get; set; }
        public decimal averageRate { get; set; }
        public int complimentaryRooms { get; set; }
        public DateTime theDate { get; set; }
        public int dayUseRooms { get; set; }
        public int departingRooms { get; set; }
        public decimal foodBeverageRevenue { get; set; }
        public int houseUse { get; set; }
        public int noShow { get; set; }
        /// <summary>
        /// occupancyPercentage and totalOccupancy are two separate decimals. Nothing here derives
        /// one from the other or from the room counts.
        /// </summary>
        public decimal occupancyPercentage { get; set; }
        public decimal otherRevenue { get; set; }
        public int outOfOrderRooms { get; set; }
        public decimal totalOccupancy { get; set; }
    }
}
