/*
 * One tax item for one date and package. It holds the amount and description, tax id and method
 * code, and per-adult and per-infant fees. It also holds per-person percentage settings with a
 * cap, and service-charge and exemption flags.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class TaxBreakdown
    {
        public decimal amount { get; set; }
        public string description { get; set; }
        public int packageId { get; set; }
        public decimal perAdultFee { get; set; }
        public decimal perInfantFee { get; set; }
        public bool perPersonAdditionalTax { get; set; }
        /// <summary>
        /// Percentages here are whole ints, while the cap amount is a decimal.
        /// </summary>
        public int perPersonPercentage { get; set; }
        public int perPersonPercentageAdditionalPercentage { get; set; }
        public bool perPersonPercentageCapped { get; set; }
        public decimal perPersonPercentageCappedAmount { get; set; }
        public bool serviceCharge { get; set; }
        public bool taxExcemptionApplied { get; set; }
        public int taxId { get; set; }
        public int taxMethod { get; set; }
        public DateTime theDate { get; set; }
    }
}
