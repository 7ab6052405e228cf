/*
 * Cash charge grouping codes; GlCode, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Reports.CashCharge
{
    public enum GroupBys
    {
        GlCode = 0,
        Category = 1,
        BookingSource = 2
    }
}
