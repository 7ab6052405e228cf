namespace SOLRITRA.PublicAPIModels.Reports.PerformanceII
{
    /// <summary>
    /// Uses integers or "none", "categoryGroup" or "category" when sending in requests
    /// </summary>
    public enum GroupBy
    {
        /// <summary>
        /// Integer order differs from the summary's name order; categoryGroup is 2.
        /// </summary>
        none = 0,

        category = 1,

        categoryGroup = 2
    }
}
