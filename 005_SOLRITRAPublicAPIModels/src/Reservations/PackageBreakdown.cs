/*
 * One package charge for one date. It holds the amount and fees per adult, child, infant and extra
 * slots four to eight. It also holds the GL code id, the sundry by id and name, and the taxes on
 * it as a list of TaxBreakdown items with their totalTax.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class PackageBreakdown
    {
        public decimal amount { get; set; }
        public bool baseIncludesPackageAmount { get; set; }
        public int glCodeId { get; set; }
        /// <summary>
        /// The fee type is a plain int code, and no enum here names its values.
        /// </summary>
        public int packageFeeType { get; set; }
        public int packageId { get; set; }
        public decimal perAdultFee { get; set; }
        public decimal perChildFee { get; set; }
        public decimal perExtra4Fee { get; set; }
        public decimal perExtra5Fee { get; set; }
        public decimal perExtra6Fee { get; set; }
        public decimal perExtra7Fee { get; set; }
        public decimal perExtra8Fee { get; set; }
        public decimal perInfantFee { get; set; }
        public int auantity { get; set; }
        public int sundryId { get; set; }
        public string sundryName { get; set; }
        public List<TaxBreakdown> taxBreakdown { get; set; }
        public decimal totalTax { get; set; }
        public DateTime theDate { get; set; }
    }
}
