/*
 * Holds the filters for an NPS survey report: a date range, lists of category, property and rating
 * ids, and the ReportType to group by.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.NPSSurvey
{
    public class Request
    {
        public List<int> categoryIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public List<int> npsRating { get; set; }
        public List<int> propertyIds { get; set; }
        public ReportType reportBy { get; set; }
    }
}
