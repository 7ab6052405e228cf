/*
 * Returns per-area rows in reportData. Each Breakdown holds area and category ids and names,
 * available, used and unused counts, an occupancy percentage and a period. It also holds a list of
 * Reservation entries, each pairing a reservation id with its own used count.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.OccupancyByArea
{
    /// <summary>
    /// Response from Occupancy by Area report
    /// </summary>
    public class Response
    {
        public List<Breakdown> reportData { get; set; }        
    }

    public class Breakdown
    {
        public int areaId { get; set; }
        public string areaName { get; set; }
        public int categoryId { get; set; }
        public string categoryName { get; set; }
        public int available { get; set; }
        /// <summary>
        /// available, used and unused are stored separately, and nothing here checks how they
        /// relate.
        /// </summary>
        public int used { get; set; }
        public int unused { get; set; }
        public decimal occupancyPercentage { get; set; }
        public int propertyId { get; set; }
        public string period { get; set; }
        public List<Reservation> reservations { get; set; }
    }

    public class Reservation
    {
        public int reservationId { get; set; }
        public int used { get; set; }
    }
}
