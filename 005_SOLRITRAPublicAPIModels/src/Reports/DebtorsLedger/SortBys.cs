/*
 * Ledger sort codes 0 to 5; Arrive, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    public enum SortBys
    {
        Arrive = 0,
        Surname = 1,
        AccountId = 2,
        Area = 3,
        OtherName = 4,
        ReservationId = 5
    }
}
