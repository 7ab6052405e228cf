/*
 * Extends ReservationLite with guest counts and links to booking source, company, agent and
 * wholesaler. It adds segment, type, discount and group ids, notes, a voucher and fifteen
 * user-defined fields. ReservationFull in turn builds on it.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationBasic : ReservationLite
    {
        /// <summary>
        /// Guest counts are plain ints, so an unset count reads as 0.
        /// </summary>
        public int adults { get; set; }
        /// <summary>
        /// This is the only nullable field in the class, so an absent override stays null instead
        /// of defaulting to 0 like the other numbers.
        /// </summary>
        public decimal? baseRateOverride { get; set; }
        public string bookingSourceName { get; set; }
        public int bookingSourceId { get; set; }
        public int children { get; set; }
        public int companyId { get; set; }
        public int discountId { get; set; }
        public int groupAllotmentId { get; set; }
        public int groupReservationId { get; set; }
        public int infants { get; set; }
        public int marketSegmentId { get; set; }
        public string notes { get; set; }
        public string otaNotes { get; set; }
        public int onlineConfirmationId { get; set; }
        public int resTypeId { get; set; }
        public int subMarketSegmentId { get; set; }
        public int travelAgentId { get; set; }
        /// <summary>
        /// User-defined slots 1 to 10 are strings, 11 to 13 are bools and 14 to 15 are dates, so
        /// each slot accepts only its own type.
        /// </summary>
        public string userDefined1 { get; set; }
        public string userDefined2 { get; set; }
        public string userDefined3 { get; set; }
        public string userDefined4 { get; set; }
        public string userDefined5 { get; set; }
        public string userDefined6 { get; set; }
        public string userDefined7 { get; set; }
        public string userDefined8 { get; set; }
        public string userDefined9 { get; set; }
        public string userDefined10 { get; set; }
        public bool userDefined11 { get; set; }
        public bool userDefined12 { get; set; }
        public bool userDefined13 { get; set; }
        public DateTime userDefined14 { get; set; }
        public DateTime userDefined15 { get; set; }
        public string voucherId { get; set; }
        public int wholesalerId { get; set; }
    }
}
