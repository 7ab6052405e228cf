/*
 * Parameters for the area income summary: a date range plus lists of area ids and reservation
 * status ids. An unset list stays null and an unset date is DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.AreaIncomeSummary
{
    /// <summary>
    /// Server Request to AreaIncomeSummary Report
    /// </summary>
    public class Request
    {
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<int> areaIds { get; set; }
        public List<int> reservationStatusIds { get; set; }
    }

}
