/*
 * One night's rate line for a reservation, keyed by reservationId and stayDate. It keeps separate
 * amounts for base, package, discount, dynamic, linked adjustment, additionals, exclusive tax and
 * nights discount next to totalRateAmount.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class DailyRateBasic
    {
        public int reservationId { get; set; }
        public decimal additionalsAmount { get; set; }
        public string currency { get; set; }
        public decimal discountAmount { get; set; }
        public decimal dynamicAmount { get; set; }
        public decimal exclusiveTax { get; set; }
        public decimal linkedRateAdjustmentAmount { get; set; }
        public decimal packageAmount { get; set; }
        public decimal rateAmount { get; set; }
        /// <summary>
        /// ratePeriod and rateTable are carried as text, while the rate type is referenced only by
        /// id.
        /// </summary>
        public string ratePeriod { get; set; }
        public string rateTable { get; set; }
        public int rateTypeId { get; set; }
        public DateTime stayDate { get; set; }
        public decimal totalRateAmount { get; set; }
        public decimal xNightsDiscount { get; set; }
    }
}
