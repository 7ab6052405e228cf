/*
 * Returns a title and a list of ReportData rows, each labelled by property, category, travel agent
 * and period. Each row holds a current Value and a comparison Value of the same shape, plus a
 * VarianceValue that keeps only used nights, occupancy, tariff and the two RevPAR and RevPOR
 * figures.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.OccupancyAndRevenue
{
    /// <summary>
    /// Response from OccupancyAndRevenue report
    /// </summary>
    public class Response
    {
        public string title { get; set; }

        public List<ReportData> report { get; set; }        
    }

    public class ReportData
    {
        public int propertyId { get; set; }
        public string propertyName { get; set; }
        public int categoryId { get; set; }
        public string category { get; set; }
        public string travelAgent { get; set; }
        public string Period { get; set; }
        public Value current { get; set; }
        public Value comparison { get; set; }
        public VarianceValue variance { get; set; }

    }

    public class VarianceValue
    {
        public int usedNights { get; set; }
        public decimal occupancyPercent { get; set; }
        public decimal totalTariff { get; set; }
        /// <summary>
        /// In both VarianceValue and Value these two are nullable decimals, so a missing figure
        /// stays null rather than 0. Lifted arithmetic on a null operand gives null.
        /// </summary>
        public decimal? nettRevPAR { get; set; }
        public decimal? nettRevPOR { get; set; }
    }

    public class Value
    {
        public string periodNights { get; set; }
        public int totalArrivals { get; set; }
        public int availableNights { get; set; }
        public int usedNights { get; set; }
        public decimal occupancyPercent { get; set; }
        public decimal totalTariff { get; set; }
        public decimal averageLeadTime { get; set; }
        public decimal? nettRevPAR { get; set; }
        public decimal? nettRevPOR { get; set; }
    }
}
