/*
 * Debtors ledger grouping codes 0 to 8 without gaps; NoGrouping, at 0, is what an unset value
 * reads as.
 */
namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    public enum GroupBys
    {
        NoGrouping = 0,
        Category = 1,
        Company = 2,
        AccountClass = 3,
        TravelAgent = 4,
        CompanyOverTravelAgentPreference = 5,
        TravelAgentOverCompanyPreference = 6,
        AccountsReceivable = 7,
        AccountsReceivableSummary = 8
    }
}
