namespace SOLRITRA.PublicAPIModels.Reports.PerformanceII
{
    /// <summary>
    /// Uses integers or "revenue", "nights" or "reservation" when sending in requests
    /// </summary>
    public enum PerformanceBasedOn
    {
        /// <summary>
        /// Implicit numbering: revenue 0, nights 1, reservation 2; insert only at the end.
        /// </summary>
        revenue,

        nights,

        reservation
    }
}
