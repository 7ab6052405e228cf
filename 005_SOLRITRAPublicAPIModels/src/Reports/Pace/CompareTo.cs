/*
 * Comparison codes come from member order, so reordering changes them; lastYear is 0.
 */
namespace SOLRITRA.PublicAPIModels.Reports.Pace
{
    public enum CompareTo
    {
        lastYear,
        yearBeforeLast,
        noComparison,
        lastYearAndYearBeforeLast,
    }
}
