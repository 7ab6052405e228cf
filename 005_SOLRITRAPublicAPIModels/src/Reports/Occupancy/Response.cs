/*
 * Returns occupancy rows in a list named Breakdown. Each DailyBreakdown holds one period or date
 * with area counts, occupancy, occupant and revenue figures, and the labels of its two grouping
 * levels.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.Occupancy
{
    /// <summary>
    /// Response from Occupancy report
    /// </summary>
    public class Response
    {
        public List<DailyBreakdown> Breakdown { get; set; }
    }

    public class DailyBreakdown
    {
        public decimal averageLengthOfStay { get; set; }
        public int categoryId { get; set; }
        public string description { get; set; }
        public decimal discount { get; set; }
        public decimal grossAverageRevPOR { get; set; }
        public decimal netAverageRevPOR { get; set; }
        public int numberOfAreasAvailable { get; set; }
        public int numberOfAreasInMaintenance { get; set; }
        public int numberOfAreasUnused { get; set; }
        public int numberOfAreasUsed { get; set; }
        public int numberOfAreasTotal { get; set; }
        public decimal occupancyPercentage { get; set; }
        public decimal occupants { get; set; }
        public string period { get; set; }
        public decimal revPar { get; set; }
        public decimal totalGrossRevenue { get; set; }
        public decimal totalNetRevenue { get; set; }
        public DateTime theDate { get; set; }
        /// <summary>
        /// These grouping labels are strings, not the Request.GroupBy1 and GroupBy2 enums, so
        /// nothing here limits them to those enums' members.
        /// </summary>
        public string groupBy1 { get; set; }
        public string groupBy2 { get; set; }
        public int propertyId { get; set; }
        /// <summary>
        /// This is null when not filled, so a reader must check it before iterating.
        /// </summary>
        public List<int> reservationIds { get; set; }
    }
}
