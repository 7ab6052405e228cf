using System;

namespace SOLRITRA.PublicAPIModels.Reports.Pathfinder
{
    /// <summary>
    /// Request to Pathfinder Report 
    /// </summary>
    public class Request
    {
        public int propertyId { get; set; }
        /// <summary>
        /// A single date rather than a range. DateTime.MinValue arrives if omitted.
        /// </summary>
        public DateTime reportDate { get; set; }
    }
}
