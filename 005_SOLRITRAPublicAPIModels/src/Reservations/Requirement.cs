/*
 * A requirement over a date range, with quantity, amount, name and an amount in a second currency.
 * reservationId is nullable, so a requirement can carry no reservation.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class Requirement
    {
        public int Id { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public int quantity { get; set; }
        public decimal amount { get; set; }
        public string name { get; set; }
        public int? reservationId { get; set; }
        public decimal secondCurrency { get; set; }
    }
}
