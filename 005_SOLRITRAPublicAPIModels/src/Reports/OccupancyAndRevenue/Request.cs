/*
 * Gathers every report option into one object: lists of property, category and travel agent ids,
 * grouping and inclusion switches, two reservation-date selections and the room statistics
 * setting.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.OccupancyAndRevenue
{
    /// <summary>
    /// request for OccupancyAndRevenue report
    /// </summary>
    public class Request
    {
        public AllReservationsMadePriorTo allReservationsPriorTo { get; set; }
        public AllReservationsBetween allReservationsBetween { get; set; }
        public List<int> categoryIds { get; set; }
        /// <summary>
        /// Bool options default to false, so a caller that leaves one out gets that switch turned
        /// off.
        /// </summary>
        public bool excludeReservationsWithStatusOfOwnerOccupied { get; set; }
        public bool groupByProperty { get; set; }
        public bool groupByTravelAgent { get; set; }
        public bool includeLongTermReservations { get; set; }
        public List<int> propertyIds { get; set; }
        public bool replaceTotalArrivalsAndAvailNightsWithNettRevPARAndNettRevPOR { get; set; }
        public List<int> travelAgentIds { get; set; }
        public Stats roomStatistics { get; set; }
    }
}
