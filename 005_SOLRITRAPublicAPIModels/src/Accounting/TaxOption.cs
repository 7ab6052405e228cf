/*
 * Two tax codes; TaxInclusive, at 0, is the default value.
 */
namespace SOLRITRA.PublicAPIModels.Accounting
{
    public enum TaxOption
    {
        TaxInclusive = 0,
        TaxExclusive = 1
    }
}
