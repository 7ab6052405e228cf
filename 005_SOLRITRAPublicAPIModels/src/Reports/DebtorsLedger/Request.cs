/*
 * Filters and layout options for the debtors ledger as at a single asOfDate. Rows are selected by
 * id lists, enum lists from the Accounting and Reservations namespaces, bool switches and three
 * age thresholds. groupBy, sortBy and creditDebit are nullable so they can be left unset. There is
 * no constructor or check, so every bool starts false, every int 0 and every list null.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    /// <summary>
    /// Request to DebtorsLedger report
    /// </summary>
    public class Request
    {   
        public DateTime asOfDate { get; set; }
        public bool groupByProperty { get; set; }
        public GroupBys? groupBy { get; set; }
        public SortBys? sortBy { get; set; }
        public List<int> propertyIds { get; set; }
        public List<int> categoryIds { get; set; }
        public Balances balance { get; set; }
        /// <summary>
        /// These are three separate int thresholds, and no ordering between them is enforced here.
        /// Each is 0 when not sent.
        /// </summary>
        public int balanceAgeX { get; set; }
        public int balanceAgeY { get; set; }
        public int balanceAgeZ { get; set; }
        public List<Accounting.AccountClass> accountClassIds { get; set; }
        public List<Reservations.Status> reservationStatuses { get; set; }
        public List<Accounting.AccountType> accountTypes { get; set; }
        /// <summary>
        /// Both long-term flags default to false, so a request that sets neither has both switched
        /// off.
        /// </summary>
        public bool includeLongTerm { get; set; }
        public bool includeNonLongTerm { get; set; }
        public bool onlyCompanies { get; set; }
        public bool onlyTravelAgents { get; set; }
        public bool onlyWholesalers { get; set; }
        public CreditDebitOption? creditDebit { get; set; }
        public List<int> accountIds { get; set; }
        public bool excludeFutureReservations { get; set; }
        public int clientClassId { get; set; }
        public bool excludeTrustChargesForReservationAccounts { get; set; }
        public bool invoicedTransactionsOnly { get; set; }
        public List<int> clientStatusIds { get; set; }
        public bool onlyNonARDebtors { get; set; }
        public bool includeTrustBreakdown { get; set; }
        public bool compareOldAndNew { get; set; }
        public bool includeInactiveProperties { get; set; }
        public bool includeManagementExpensesBreakdown { get; set; }
    }
}
