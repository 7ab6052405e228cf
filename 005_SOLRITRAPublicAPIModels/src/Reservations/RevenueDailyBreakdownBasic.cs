/*
 * One date's revenue split into accommodation, food and beverage, and other. Each group has its
 * own tax and GST figures.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class RevenueDailyBreakdownBasic
    {
        /// <summary>
        /// Nine decimal amounts in total, three for each revenue group.
        /// </summary>
        public DateTime theDate { get; set; }
        public decimal accommodation { get; set; }
        public decimal accommodationTax { get; set; }
        public decimal accommodationGST { get; set; }
        public decimal foodAndBeverage { get; set; }
        public decimal foodAndBeverageTax { get; set; }
        public decimal foodAndBeverageGST { get; set; }
        public decimal other { get; set; }
        public decimal otherTax { get; set; }
        public decimal otherGST { get; set; }
    }
}
