/*
 * Parameters for the Performance II report: id lists, a date range, a second date named
 * reservationDatePriorTo, option values whose types are declared elsewhere, and bool switches such
 * as the same-time-last-year comparison.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.PerformanceII
{
    /// <summary>
    /// Request to Performance II report
    /// </summary>
    public class Request
    {
        public List<int> categoryIds { get; set; }
        public bool comparisonAgainstSameTimeLastYear { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public GroupBy groupBy { get; set; }
        public MonthlyBreakdownBy monthlyBreakdownBy { get; set; }
        public PerformanceBasedOn performanceBasedOn { get; set; }
        public List<int> propertyIds { get; set; }
        public bool replaceCancellationAndNoShowPercentageWithNettRevPercentage { get; set; }
        public ReportType reportType { get; set; }
        public List<int> reportTypeOptionIds { get; set; }
        public Stats roomStatistics { get; set; }
        public DateTime reservationDatePriorTo { get; set; }
        /// <summary>
        /// This is a plain int with no range check here, and it is 0 when not sent.
        /// </summary>
        public int showOnlyTop { get; set; }
    }
}
