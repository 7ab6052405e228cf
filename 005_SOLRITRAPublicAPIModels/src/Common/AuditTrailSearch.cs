/*
 * Describes an audit trail query by date range, property and reservation ids, and an audit id
 * range.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class AuditTrailSearch
    {
        /// <summary>
        /// These dates aren't nullable, so an unset date arrives as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<int> propertyIds { get; set; }
        public List<int> reservationIds { get; set; }
        public int auditTrailIdFrom { get; set; }
        public int auditTrailIdTo { get; set; }
    }
}
