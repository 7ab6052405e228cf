/*
 * Credit or debit filter codes; Both, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    public enum CreditDebitOption
    {
        Both = 0,
        Credit = 1,
        Debit = 2
    }
}
