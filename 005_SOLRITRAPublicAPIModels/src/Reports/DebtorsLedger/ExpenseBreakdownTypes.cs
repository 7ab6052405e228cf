/*
 * Expense breakdown codes, with NotSet as the zero default.
 */
namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    public enum ExpenseBreakdownTypes
    {
        NotSet = 0,
        Management = 1,
        Notional = 2,
        Sundry = 3
    }
}
