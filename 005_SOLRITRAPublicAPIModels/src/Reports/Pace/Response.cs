/*
 * Returns a title and a list of ReportData rows, each labelled by property, category and category
 * group. Each row holds a current Value, a previous Value and a VarianceValue. Value keeps the
 * counts, revenue, rates and occupancy for one side. VarianceValue repeats those fields and adds a
 * percent field beside each of them except occupancyPercent.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.Pace
{
    /// <summary>
    /// Response from Pace Report
    /// </summary>
    public class Response
    {
        public string Title { get; set; }
        public List<ReportData> report { get; set; }
    }

    public class ReportData
    {
        public int propertyId { get; set; }
        public string propertyName { get; set; }
        public string categoryName { get; set; }
        public int categoryId { get; set; }
        public string categoryGroupType { get; set; }
        public int categoryGroupTypeId { get; set; }
        public Value current { get; set; }
        public Value previous { get; set; }
        public VarianceValue variance { get; set; }
    }

    public class VarianceValue
    {
        /// <summary>
        /// The variance fields are plain stored values, and nothing here computes a difference or
        /// percentage from current and previous. Each stays 0 unless the producing code sets it.
        /// </summary>
        public int reservation { get; set; }
        public decimal reservationPercent { get; set; }
        public int nights { get; set; }
        public decimal nightsPercent { get; set; }
        public decimal grossRevenue { get; set; }
        public decimal grossRevenuePercent { get; set; }
        public decimal nettRevenue { get; set; }
        public decimal nettRevenuePercent { get; set; }
        public decimal averageDailyRateGross { get; set; }
        public decimal averageDailyRateGrossPercent { get; set; }
        public decimal averageDailyRateNett { get; set; }
        public decimal averageDailyRateNettPercent { get; set; }
        public decimal occupancyPercent { get; set; }
    }


    public class Value
    {
        public int reservation { get; set; }
        public int nights { get; set; }
        public decimal grossRevenue { get; set; }
        public decimal nettRevenue { get; set; }
        public decimal averageDailyRateGross { get; set; }
        public decimal averageDailyRateNett { get; set; }
        public decimal occupancyPercent { get; set; }
    }
}
