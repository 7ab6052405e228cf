namespace SOLRITRA.PublicAPIModels.Reports.PerformanceII
{
    /// <summary>
    /// Uses integers or "company", "travelAgent", "rateType", "bookingSource", "reservationType", "subReservationType", "marketSegment", "subMarketSegment", "groupReservation", "groupAllotment" when sending in requests.
    /// Note that the integer value has the spare number 3 missing, this is intentional and no error is expected.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Implicit numbering gives company 0, travelAgent 1, rateType 2; bookingSource jumps to 4.
        /// </summary>
        company,

        travelAgent,

        rateType,

        /// <summary>
        /// The explicit 4 leaves 3 unused; later members continue implicitly from 5 to 10.
        /// </summary>
        bookingSource = 4,

        reservationType,

        subReservationType,

        marketSegment,

        subMarketSegment,

        groupReservation,

        groupAllotment
    }
}
