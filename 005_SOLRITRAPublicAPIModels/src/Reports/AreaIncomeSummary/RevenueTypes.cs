/*
 * Revenue codes taken from member order: Gross 0, Nett 1.
 */
namespace SOLRITRA.PublicAPIModels.Reports.AreaIncomeSummary
{
    public enum RevenueTypes
    {
        Gross,

        Nett
    }
}
