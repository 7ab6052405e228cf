/*
 * Parameters for the occupancy by area report: category and property id lists, a date range, a
 * free-text roomStatistics option and an includeReservationIds switch that is false unless set.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.OccupancyByArea
{
    /// <summary>
    /// Request for Occupancy By Area Report
    /// </summary>
    public class Request
    {
        public List<int> categoryIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<int> propertyIds { get; set; }
        public string roomStatistics { get; set; }
        public bool includeReservationIds { get; set; }

    }
}
