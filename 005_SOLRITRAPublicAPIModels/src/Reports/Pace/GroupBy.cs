namespace SOLRITRA.PublicAPIModels.Reports.Pace
{
    /// <summary>
    /// Group By option
    /// </summary>
    public enum GroupBy
    {
        /// <summary>
        /// Do not group the rows, return each area seperately
        /// </summary>
        none = 0,

        /// <summary>
        /// Group rows by category
        /// </summary>
        category = 1,

        /// <summary>
        /// Group rows by category group
        /// </summary>
        categoryGroup = 2,
    }
}
