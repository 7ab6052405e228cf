/*
 * A maintenance record for an area and category over a date range, with a reason id, a note, a
 * cancelled date and a status from the nested StatusTypes enum.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class MaintenanceBasic
    {
        /// <summary>
        /// Active is the first member, so a status that was never set reads as Active.
        /// </summary>
        public enum StatusTypes
        {
            Active,
            Released,
            Cancelled
        }
        
        public int id { get; set; }
        public int categoryId { get; set; }
        public int areaId { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public string note { get; set; }
        public StatusTypes status { get; set; }
        public int reasonId { get; set; }
        public DateTime cancelledDate { get; set; }
    }
}
