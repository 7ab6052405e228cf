/*
 * Pairs a property id with its current end-of-day date, in one type for POS and one for banquets.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Setup
{
    #region ResponseObjects
    public class POSEndOfDay
    {
        public DateTime posEndOfDay { get; set; }
        public int propertyId { get; set; }
    }

    public class BanquetEndOfDay
    {
        public DateTime eBanquetEndOfDay { get; set; }
        public int propertyId { get; set; }
    }
    #endregion
}
