/*
 * Asks for add-on availability across a date range, limited to the listed add-on type ids.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class AddOnAvailabilityRequest
    {
        public List<int> addOnTypeIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
    }
}
