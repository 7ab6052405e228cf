/*
 * Lists the ids to look up bill-to information for in one call.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class BillToSearchRequest
    {
        public List<int> ids { get; set; }
    }
}
