namespace SOLRITRA.PublicAPIModels.Reports.PerformanceII
{
    /// <summary>
    /// Uses integers or "grossRevenue", "nettRevenue" or "nights" when sending in requests
    /// </summary>
    public enum MonthlyBreakdownBy
    {
        /// <summary>
        /// Explicit numbers fix the integers clients send; keep them when adding members.
        /// </summary>
        grossRevenue = 0,

        nettRevenue = 1,

        nights = 2
    }
}
