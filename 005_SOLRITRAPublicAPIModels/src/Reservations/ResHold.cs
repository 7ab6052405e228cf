/*
 * Pairs a reservation id with the list of its holds.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ResHold
    {
        public int reservationId { get; set; }
        public List<Hold> holds { get; set; }
    }
}
