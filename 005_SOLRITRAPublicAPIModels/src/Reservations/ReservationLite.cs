/*
 * Smallest reservation shape and base of ReservationBasic. It holds ids for the reservation,
 * account, area, category, guest and rate type, plus stay dates, a non-nullable cancelledDate and
 * status as free text.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationLite
    {
        public int id { get; set; }
        public int accountId { get; set; }
        public int areaId { get; set; }
        public DateTime arrivalDate { get; set; }
        public DateTime cancelledDate { get; set; }
        public int categoryId { get; set; }
        public DateTime departureDate { get; set; }
        public int guestId { get; set; }
        public int rateTypeId { get; set; }
        public string rateTypeName { get; set; }
        public string status { get; set; }
    }
}
