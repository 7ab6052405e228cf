/*
 * A pencil entry for an area and category between arrival and departure dates, valid until
 * expiryDate. Guest name, email and mobile are held inline next to a guest id.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class PencilBasic
    {
        public int id { get; set; }
        public int areaId { get; set; }
        public DateTime arrivalDate { get; set; }
        public int categoryId { get; set; }
        public DateTime departureDate { get; set; }
        public DateTime expiryDate { get; set; }
        public string guestEmail { get; set; }
        public string guestGiven { get; set; }
        public string guestSurname { get; set; }
        public string note { get; set; }
        public string guestMobile { get; set; }
        public int guestId { get; set; }
    }
}
