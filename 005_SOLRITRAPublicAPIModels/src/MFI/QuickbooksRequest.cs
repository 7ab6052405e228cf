using System;

namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// Request detailing transactions to bepulled from Quickbooks
    /// </summary>
    public class QuickbooksRequest
    {
        /// <summary>
        /// Get transactions from this date onwards
        /// </summary>
        public DateTime fromDate { get; set; }
        /// <summary>
        /// Get transactions upto to this date
        /// </summary>
        public DateTime toDate { get; set; }
        /// <summary>
        /// Property to give journals for
        /// </summary>
        public int propertyId { get; set; }
    }
}
