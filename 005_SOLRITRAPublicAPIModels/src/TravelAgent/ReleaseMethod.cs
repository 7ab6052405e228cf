namespace SOLRITRA.PublicAPIModels.TravelAgent
{
    /// <summary>
    /// How days from arrive does the release date work, is it a fixed date, or a series of days before arrive
    /// </summary>
    public enum ReleaseMethod
    {
        /// <summary>
        /// reservations should be autoreleased by releaseDays before arrive
        /// </summary>
        DaysBefore = 0,

        /// <summary>
        /// reservations created before releaseDate should be auto released
        /// </summary>
        SpecificDate = 1

    }
}
