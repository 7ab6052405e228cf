/*
 * Parameters for the cash charge report: property and category id lists, a date range, and
 * grouping and exclusion options.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.CashCharge
{
    /// <summary>
    /// Request to CashCharge Report 
    /// </summary>
    public class Request
    {
        public List<int> propertyIds { get; set; }
        public List<int> categoryIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        /// <summary>
        /// This is nullable, so grouping can be left unset as null. groupByProperty is a separate
        /// bool that is false by default.
        /// </summary>
        public GroupBys? groupBy { get; set; }

        public bool groupByProperty { get; set; }
        public bool excludeOwnerAccountingCharges { get; set; }
    }
}
