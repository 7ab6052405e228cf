namespace SOLRITRA.PublicAPIModels.Common
{
    /// <summary>
    /// Global sorting options that can be passed to any get list call.
    /// Not all options are available for all entities
    /// </summary>
    public enum DefaultSorts
    {
        /// <summary>
        /// Zero is notSet, so an omitted sort deserializes to notSet, not id.
        /// </summary>
        notSet = 0,
        id = 1,
        dateCreated = 2,
        dateModified = 3,
        name = 4
    }
}
