/*
 * Parameters for the history and forecast report: category and property id lists and a date range.
 * The two options, operationalRevenue and roomStatistics, are free strings rather than enums, so
 * no set of allowed values is enforced here.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.HistoryAndForecast
{
    /// <summary>
    /// Request to Get HistoryAndForecast data
    /// </summary>
    public class Request
    {
        public List<int> categoryIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public string operationalRevenue { get; set; }
        public List<int> propertyIds { get; set; }
        public string roomStatistics { get; set; }
    }
}
