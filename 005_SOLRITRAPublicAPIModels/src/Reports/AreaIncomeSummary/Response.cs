/*
 * Returns the area income summary as a list of ReportData rows. Each row holds its counts as int
 * and its money and ratio figures as decimal. Every figure, totals and averages included, is a
 * stored property with no calculation here, so nothing keeps averageGrossRevenue consistent with
 * totalGrossRevenue and numberOfReservations.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.AreaIncomeSummary
{
    /// <summary>
    /// Response from AreaIncomeSummary Report
    /// </summary>
    public class Response
    {
        public List<ReportData> reportData { get; set; }
    }

    public class ReportData
    {
        public string category { get; set; }
        public int areaId { get; set; }
        public string area { get; set; }
        public int numberOfReservations { get; set; }
        public int numberOfAdults { get; set; }
        public int numberOfChildren { get; set; }
        /// <summary>
        /// nights and actualNights are two independent int counts, and each reads 0 when not set.
        /// </summary>
        public int nights { get; set; }
        public int actualNights { get; set; }
        public decimal grossRevenue { get; set; }
        public decimal nettRevenue { get; set; }
        public decimal grossOther { get; set; }
        public decimal nettOther { get; set; }
        public decimal totalGrossRevenue { get; set; }
        public decimal totalNettRevenue { get; set; }
        public decimal averageGrossRevenue { get; set; }
        public decimal averageNettRevenue { get; set; }
        public decimal averageDiscount { get; set; }
        public decimal averageGrossOther { get; set; }
        public decimal averageNettOther { get; set; }
        public decimal averageDailyGrossRevenue { get; set; }
        public decimal averageDailyNettRevenue { get; set; }
        public decimal occupancy { get; set; }
    }
}
