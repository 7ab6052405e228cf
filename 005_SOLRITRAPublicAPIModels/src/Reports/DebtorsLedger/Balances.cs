/*
 * Balance filter codes; All is 0, and the aged options are 2 to 4.
 */
namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    public enum Balances
    {
        All = 0,
        Current = 1,
        AgedXDays = 2,
        AgedYDays = 3,
        AgedZDays = 4
    }
}
