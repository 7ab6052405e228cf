/*
 * Parameters for the revenue and expense report: area, owner and property id lists, a date range,
 * and a switch to consolidate owners into a single report that is false unless set.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.RevenueAndExpense
{
    /// <summary>
    /// Request to RevenueAndExpense Rep
    /// </summary>
    public class Request
    {
        public List<int> areaIds { get; set; }
        public bool consolidateOwnersIntoASingleReport { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<int> ownerIds { get; set; }
        public List<int> propertyIds { get; set; }
    }
}
