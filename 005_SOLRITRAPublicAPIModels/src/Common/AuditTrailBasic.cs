/*
 * Records one audit trail entry for a field change, with the old and new values, field, reason,
 * user and creation time.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class AuditTrailBasic
    {
        public int id { get; set; }
        public DateTime createdDate { get; set; }
        public string fieldModified { get; set; }
        public int fieldModifiedId { get; set; }
        public int holdId { get; set; }
        public string newValue { get; set; }
        public string oldValue { get; set; }
        public string reason { get; set; }
        public string username { get; set; }
        public int userId { get; set; }
        public string view { get; set; }
        
        /// <summary>
        /// Unlike the ints above, these ids are nullable, so an entry tied to no reservation or
        /// guest can leave them null; entityId is a string.
        /// </summary>
        public int? reservationId { get; set; }
        public int? guestId { get; set; }
        public string entityId { get; set; }
    }

}
