/*
 * Records a transfer booked against a reservation: date, carrier, flight or ship number, pickup
 * and drop-off locations, passenger count and its charge.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class Transferbasic
    {
        public int id { get; set; }
        public decimal amount { get; set; }
        public string carrier { get; set; }
        public string confirmationNumber { get; set; }
        public DateTime theDate { get; set; }
        public int dropOffLocationId { get; set; }
        public string note { get; set; }
        public int pax { get; set; }
        public int pickupLocationId { get; set; }
        public string shipFlightNumber { get; set; }
        /// <summary>
        /// This pairs with useAmountFromSundry; the class holds both and does not choose between
        /// amount and the sundry's amount.
        /// </summary>
        public int sundryId { get; set; }
        public int transportTypeId { get; set; }
        public TypeOfTransfer type { get; set; }
        public bool useAmountFromSundry { get; set; }
        public int reservationId { get; set; }
    }
}
