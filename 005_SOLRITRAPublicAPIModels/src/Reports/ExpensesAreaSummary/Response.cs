/*
 * Returns expense rows as flat text and amount values: area, owner name, description and a decimal
 * amount. There are no ids linking rows back to areas or owners.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.ExpensesAreaSummary
{
    /// <summary>
    /// Response from ExpensesAreaSummary Report
    /// </summary>
    public class Response
    {
        public List<ReportData> reportData { get; set; }
    }

    public class ReportData
    {
        public string area { get; set; }
        public string ownerName { get; set; }
        public string description { get; set; }
        public decimal amount { get; set; }
    }
}
