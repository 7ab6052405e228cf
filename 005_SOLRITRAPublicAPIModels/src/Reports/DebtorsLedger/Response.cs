/*
 * Returns debtors ledger rows keyed by account, property, reservation and guest ids. Each row
 * carries credit, debit, current and aged balances, trust and non-trust totals, and expense and
 * owner income figures. A row may also hold ExpenseBreakdown entries, each with its own type, ids,
 * amount and GST. Every value is stored rather than derived, so total is not computed here from
 * the other balances.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.DebtorsLedger
{
    /// <summary>
    /// Response from DebtorsLedger Report 
    /// </summary>
    public class Response
    {
        public List<ReportData> reportData { get; set; }
    }

    public class ReportData
    {   
        public int accountId { get; set; }
        public int propertyId { get; set; }
        public int reservationId { get; set; }
        public int guestId { get; set; }
        public decimal credits { get; set; }
        public decimal current { get; set; }
        public decimal debits { get; set; }
        public decimal ageZ { get; set; }
        public decimal ageY { get; set; }
        public decimal ageX { get; set; }
        public decimal total { get; set; }
        public decimal trustTotal { get; set; }
        public decimal nonTrustTotal { get; set; }
        public bool accountHasIssues { get; set; }
        public string group { get; set; }
        public int invoiceId { get; set; }
        public RecordTypes recordType { get; set; }
        public int arCompanyId { get; set; }
        public int arTravelAgentId { get; set; }

        public decimal managementExpenses { get; set; }

        public decimal notionalExpenses { get; set; }

        public decimal sundryExpenses { get; set; }

        public decimal ownerIncome { get; set; }

        /// <summary>
        /// This stays null when not filled, so a reader must check it before iterating.
        /// </summary>
        public List<ExpenseBreakdown> managementExpensesBreakdown { get; set; }
    }

    public class ExpenseBreakdown
    {
        public ExpenseBreakdownTypes breakdownType { get; set; }
        public int reservationId { get; set; }
        public int accountId { get; set; }
        public decimal amount { get; set; }
        public decimal gst { get; set; }
    }
}
