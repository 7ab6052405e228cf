/*
 * Lists the reservation ids to have areas assigned automatically in one request.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class AutoAllocateAreaRequest
    {
        public List<int> reservationIds { get; set; }
    }
}
