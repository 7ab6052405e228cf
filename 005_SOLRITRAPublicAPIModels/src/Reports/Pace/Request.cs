/*
 * Parameters for the pace report: id lists, a date range, a second date named
 * reservationDatePriorTo, and compareTo, groupBy and roomStatistics options whose types are
 * declared elsewhere.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.Pace
{
    /// <summary>
    /// Request for Pace Report
    /// </summary>
    public class Request
    {
        public List<int> categoryIds { get; set; }
        public CompareTo compareTo { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public GroupBy groupBy { get; set; }
        public List<int> propertyIds { get; set; }
        public Stats roomStatistics { get; set; }
        public DateTime reservationDatePriorTo { get; set; }
    }
}
