namespace SOLRITRA.PublicAPIModels.Reports.NPSSurvey
{
    /// <summary>
    /// The ReportType enum is used in order to set the type of report the user wishes to produce from the
    /// request parameters. Whether it be in relation to the date the survey was responded to, or the
    /// actual departure date.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Map date showing responses by the survey response date
        /// </summary>
        SurveyDate = 0,
        /// <summary>
        /// Map date showing responses by the departure date
        /// </summary>
        DepartDate = 1,
    }
}
