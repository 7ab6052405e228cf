/*
 * Shapes the NPS survey report result as a tree. Response holds a list of PropertyReportData keyed
 * by propertyId. Each entry has a net promoter score, an averageScores Score and a list of
 * ReportData. Each ReportData row carries its own Score, comments, stay dates and category.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.NPSSurvey
{
    public class Response
    {
        public List<PropertyReportData> npsResults { get; set; }
    }

    public class PropertyReportData
    {
        public int propertyId { get; set; }
        public decimal netPromoterScore { get; set; }
        public Score averageScores { get; set; }
        public List<ReportData> surveyDetails { get; set; }
    }

    public class ReportData
    {
        public int reservationId { get; set; }
        /// <summary>
        /// Score fields are non-nullable decimals, so a score that was never set reads as 0, the
        /// same as a real zero rating.
        /// </summary>
        public Score score { get; set; }
        public string comments { get; set; }
        public DateTime arrive { get; set; }
        public DateTime depart { get; set; }
        public int categoryId { get; set; }
        public string category { get; set; }
    }

    public class Score
    {
        public decimal nps { get; set; }
        public decimal service { get; set; }
        public decimal facility { get; set; }
        public decimal site { get; set; }
        public decimal value { get; set; }
    }
}
