namespace SOLRITRA.PublicAPIModels.Common
{
    /// <summary>
    /// enum to sort List calls.
    /// </summary>
    public enum InActiveView
    {
        /// <summary>
        /// An omitted filter deserializes to zero, returning active records only.
        /// </summary>
        ActiveOnly = 0,
        InActiveOnly = 1,
        All = 2
    }
}
