/*
 * Links a requirement id with a quantity. Its dates are nullable, so either can be left out.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ResRequirement
    {
        public int requirementId { get; set; }
        public DateTime? dateFrom { get; set; }
        public DateTime? dateTo { get; set; }
        public int quantity { get; set; }
    }
}
