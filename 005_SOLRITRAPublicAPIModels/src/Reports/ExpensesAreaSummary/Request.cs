/*
 * Parameters for the expenses area summary: a date range and a category id list, with no checks.
 * An unset list stays null.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.ExpensesAreaSummary
{
    /// <summary>
    /// Request to ExpensesAreaSummary Report
    /// </summary>
    public class Request
    {
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<int> categoryIds { get; set; }
    }

}
