/*
 * A hold over a date range, with its id, the rate it uses and whether it has expired.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class Hold
    {
        public int id { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public bool holdExpired { get; set; }
        public int rateId { get; set; }
    }
}
