/*
 * A request model with settable properties for a stay quote. It holds arrival and departure dates,
 * adult, child and infant counts, seven numbered additional counts, the property, area, category,
 * rate type, agent and two discount ids, and flags for ignoring rate restrictions and for applying
 * IBE deposit rules.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    #region Request Objects
    public class QuoteRequest
    {
        /// <summary>
        /// Every count and id here is a non-nullable int, so one that is left out stays 0 and
        /// cannot be told apart from an explicit 0.
        /// </summary>
        public int additional1 { get; set; }

        public int additional2 { get; set; }

        public int additional3 { get; set; }

        public int additional4 { get; set; }

        public int additional5 { get; set; }

        public int additional6 { get; set; }

        public int additional7 { get; set; }

        public int adults { get; set; }

        public int agentId { get; set; }

        public int areaId { get; set; }

        public int categoryId { get; set; }

        public int rateTypeId { get; set; }

        public int children { get; set; }

        public int discountId { get; set; }

        public int propertyId { get; set; }

        public DateTime arrivalDate { get; set; }

        public DateTime departureDate { get; set; }

        public bool ignoreRateRestrictions { get; set; }

        public int infants { get; set; }

        public int secondDiscountId { get; set; }

        public bool useIbeDepositRules { get; set; }
    }
    #endregion Request Objects
}
