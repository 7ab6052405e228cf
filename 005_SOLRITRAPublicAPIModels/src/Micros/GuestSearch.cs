/*
 * Carries a guest lookup: GuestSearch sends a list of property ids and a criteria string, and
 * GuestSearchResponse returns the matching Guest rows as a list. All three classes are plain
 * property bags with no behaviour.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Micros
{
    public class GuestSearch
    {
        public List<int> propertyIds { get; set; }
        public string searchCriteria { get; set; }
    }

    public class GuestSearchResponse
    {
        public List<Guest>  guests { get; set; }
    }

    public class Guest
    {
        public string given { get; set; }
        public string surname { get; set; }
        public int accountId { get; set; }
        public int reservationId { get; set; }
        public string area { get; set; }
        /// <summary>
        /// The charge limit and allowRoomCharge are stored independently, so a guest can carry a
        /// limit while the flag is false.
        /// </summary>
        public decimal chargeLimit { get; set; }
        public bool allowRoomCharge { get; set; }
    }
}
