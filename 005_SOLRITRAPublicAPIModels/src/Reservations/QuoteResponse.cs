/*
 * Quote for a stay in one category. It gives the base rate with its discount, rental reduction and
 * tax, and two deposits with due dates. It also has package and package tax amounts and a list of
 * RateBreakdown for per-date detail.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class QuoteResponse
    {
        public decimal baseRate { get; set; }
        public decimal baseRateDiscountAmount { get; set; }
        public decimal baseRateRentalReductionAmount { get; set; }
        public decimal baseRateTax { get; set; }
        public int categoryId { get; set; }
        public decimal deposit1Amount { get; set; }
        /// <summary>
        /// Due dates are non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime deposit1RequiredBy { get; set; }
        public decimal deposit2Amount { get; set; }
        public DateTime deposit2RequiredBy { get; set; }
        public decimal discountAmount { get; set; }
        public decimal firstNightRate { get; set; }
        public decimal package { get; set; }
        public decimal packageTax { get; set; }
        public List<RateBreakdown> rateBreakdown { get; set; }
        public decimal secondDiscountAmount { get; set; }
        public bool useResDiscountNightly { get; set; }
    }
}
