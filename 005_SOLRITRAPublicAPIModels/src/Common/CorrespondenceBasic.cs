/*
 * Records one piece of correspondence for a reservation and guest, with its type, attachment,
 * sender, and sent and read times.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class CorrespondenceBasic
    {
        public int id { get; set; }
        public string attachment { get; set; }
        public string code { get; set; }
        public string correspondenceType { get; set; }
        public DateTime sentDate { get; set; }
        public string description { get; set; }
        /// <summary>
        /// This date isn't nullable, so correspondence with no read time still holds a value,
        /// DateTime.MinValue by default.
        /// </summary>
        public DateTime readDate { get; set; }
        public int reservationId { get; set; }
        public int guestId { get; set; }
        public int userId { get; set; }
        public string userName { get; set; }
    }
}
