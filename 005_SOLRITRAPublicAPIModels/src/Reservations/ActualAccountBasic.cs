/*
 * Snapshot of a reservation's account. It holds two deposits with their due dates, balances per
 * service, rate, discount, tax and commission figures. The same balances in a secondary currency
 * sit in a nested SecondaryCurrencyBalance.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ActualAccountBasic
    {
        public int reservationId { get; set; }
        public int accountId { get; set; }
        /// <summary>
        /// The due date is a non-nullable DateTime, so an absent date reads as DateTime.MinValue
        /// rather than null; depositRequiredByDate works the same way.
        /// </summary>
        public DateTime secondDepositRequiredByDate { get; set; }
        public decimal secondDeposit { get; set; }
        public decimal arBalance { get; set; }
        public decimal accommodationBalance { get; set; }
        public decimal baseRate { get; set; }
        public string billCategoryType { get; set; }
        public bool createTotalRate { get; set; }
        public DateTime depositRequiredByDate { get; set; }
        public decimal deposit { get; set; }
        public decimal discountAmount { get; set; }
        public int discountId { get; set; }
        public string discountName { get; set; }
        public string discountReason { get; set; }
        public decimal electricityBalance { get; set; }
        public decimal extrasBalance { get; set; }
        public decimal gasBalance { get; set; }
        public bool hideRateOnCorrespondence { get; set; }
        public decimal package { get; set; }
        public decimal travelAgentCommissionPercentage { get; set; }
        public decimal tax { get; set; }
        public string taxExemption { get; set; }
        public decimal totalRate { get; set; }
        public string upgradeReason { get; set; }
        public decimal waterBalance { get; set; }
        public decimal phoneBalance { get; set; }
        public decimal internetBalance { get; set; }
        /// <summary>
        /// Nested object that repeats the eight balance fields above; as a reference it stays null
        /// unless it is set.
        /// </summary>
        public SecondaryCurrencyBalance secondaryCurrency { get; set; }
    }
}
