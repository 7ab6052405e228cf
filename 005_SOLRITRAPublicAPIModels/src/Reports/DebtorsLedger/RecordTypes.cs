/*
 * Ledger record codes; NonAR, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    public enum RecordTypes
    {
        NonAR = 0,
        ARTransaction = 1,
        ARTransactionUnknown = 2
    }
}
