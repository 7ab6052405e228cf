/*
 * One date's rate detail. It gives the base rate raw and as charged, its rate type, and the
 * currency code and symbol. Package amounts are split into shown and hidden, and into included and
 * not included in the base. It ends with display totals and a PackageBreakdown per package.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class RateBreakdown
    {
        public DateTime theDate { get; set; }
        public decimal baseRateAmount { get; set; }
        public decimal baseRateRaw { get; set; }
        public string rateType { get; set; }
        public int rateTypeId { get; set; }
        public string currencyCode { get; set; }
        public string currencySymbol { get; set; }
        public decimal packageAmount { get; set; }
        public decimal packageHiddenAmount { get; set; }
        public decimal packageShownAmount { get; set; }
        public decimal displayBaseRate { get; set; }
        public decimal displayTotalPackage { get; set; }
        public decimal displayTotalRate { get; set; }
        public decimal displayTotalTax { get; set; }
        /// <summary>
        /// Each PackageBreakdown carries its own date and tax items, so the per-package figures can
        /// be read on their own.
        /// </summary>
        public List<PackageBreakdown> packageBreakdown { get; set; }
        public decimal totalExtras { get; set; }
        public decimal totalPackage { get; set; }
        public decimal totalPackageIncludedInBase { get; set; }
        public decimal totalPackageNotIncludedInBase { get; set; }
        public decimal totalRate { get; set; }
    }
}
