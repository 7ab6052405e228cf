/*
 * Returns ReportData rows tied by id to an owner, property, area and account. Each row holds gross
 * and net revenue, owner share, payouts, held and paid amounts, occupancy figures and two lists of
 * ExpenseData lines, each line labelled by group heading and GL code.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.RevenueAndExpense
{
    /// <summary>
    /// Response of Revenue and Expense Report
    /// </summary>
    public class Response
    {
        public List<ReportData> reportData { get; set; }
    }

    public class ReportData
    {
        public decimal netDueToOwner { get; set; }
        /// <summary>
        /// Each total sits beside its own list but is stored separately. Nothing here sums
        /// paymentsOnBehalfOfOwner or operationalExpenses into these totals, so they agree only if
        /// the producing code fills them that way.
        /// </summary>
        public decimal totalPaymentsOnBehalfOfOwner { get; set; }
        public List<ExpenseData> paymentsOnBehalfOfOwner { get; set; }
        public decimal totalPayouts { get; set; }
        public decimal ownerShare { get; set; }
        public decimal netRevenue { get; set; }
        public decimal totalOperationalExpenses { get; set; }
        public List<ExpenseData> operationalExpenses { get; set; }
        public decimal grossRevenue { get; set; }

        public decimal averageRate { get; set; }
        public decimal occupancyPercent { get; set; }
        /// <summary>
        /// The occupancy figures are int counts, while occupancyPercent and averageRate above are
        /// decimal.
        /// </summary>
        public int occupancyOwnerStay { get; set; }
        public int occupancyUsed { get; set; }
        public int occupancyAvailable { get; set; }
        public int occupancyMaintenance { get; set; }
        public int occupancyTotalAvailable { get; set; }

        public int ownerId { get; set; }
        public int propertyId { get; set; }
        public string area { get; set; }
        public int areaId { get; set; }
        public int accountId { get; set; }
        public decimal holdAmount { get; set; }
        public decimal paidToOwner { get; set; }
    }

    public class ExpenseData
    {
        public int groupHeadingId { get; set; }
        public string groupHeading { get; set; }
        public int glCodeId { get; set; }
        public string glCode { get; set; }
        public decimal amount { get; set; }
    }
}
