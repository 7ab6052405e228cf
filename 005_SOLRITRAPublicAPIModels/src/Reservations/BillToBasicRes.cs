/*
 * Groups a reservation's bill-to entries. BillToBasicRes pairs a reservation id with a list of
 * BillToBasic items. Each item names an entity, gives its account type and a description, and says
 * whether it was invoiced.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class BillToBasicRes
    {
        public int reservationId { get; set; }
        public List<BillToBasic> billToInformation { get; set; }
    }

    public class BillToBasic
    {
        public int billToEntityId { get; set; }
        public string billToEntity { get; set; }
        public string accountType { get; set; }
        public bool invoiced { get; set; }
        public string description { get; set; }
    }
}
