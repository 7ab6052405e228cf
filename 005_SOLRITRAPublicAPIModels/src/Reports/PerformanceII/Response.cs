/*
 * Returns a title and a list of ReportData rows, each labelled by property, category, category
 * group and reportTypeEntity text. Each row holds a current Value, a previous Value and a
 * VarianceValue. Value holds reservation, cancellation, no-show, lead time, stay length, night and
 * revenue figures. VarianceValue repeats those and adds a Percent partner for reservation, lead
 * time, stay length, nights, revenue and rates, but not for the cancellation and no-show
 * percentages.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.PerformanceII
{
    /// <summary>
    /// Response from Performance II report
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
        public string reportTypeEntity { get; set; }
        public Value current { get; set; }
        public Value previous { get; set; }
        public VarianceValue variance { get; set; }
    }

    public class VarianceValue
    {
        /// <summary>
        /// These are stored values only, and nothing here derives them from current and previous.
        /// </summary>
        public int reservation { get; set; }
        public decimal reservationPercent { get; set; }
        public decimal cancellationPercent { get; set; }
        public decimal noShowPercent { get; set; }
        public decimal averageLeadTime { get; set; }
        public decimal averageLeadTimePercent { get; set; }
        public decimal averageLengthOfStay { get; set; }
        public decimal averageLengthOfStayPercent { get; set; }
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
    }

    public class Value
    {
        /// <summary>
        /// Unlike the Pace Value there is no occupancyPercent here. reservation and nights are int
        /// counts and every other field is decimal.
        /// </summary>
        public int reservation { get; set; }
        public decimal cancellationPercent { get; set; }
        public decimal noShowPercent { get; set; }
        public decimal averageLeadTime { get; set; }
        public decimal averageLengthOfStay { get; set; }
        public int nights { get; set; }
        public decimal grossRevenue { get; set; }
        public decimal nettRevenue { get; set; }
        public decimal averageDailyRateGross { get; set; }
        public decimal averageDailyRateNett { get; set; }
    }
}
