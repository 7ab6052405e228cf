namespace SOLRITRA.PublicAPIModels.Common.Attributes
{
    /// <summary>
    /// determine what the attribute is associated to
    /// </summary>
    public enum AssociatedTypes
    {
        /// <summary>
        /// Negative one means all associations; the concrete types start at zero.
        /// </summary>
        all = -1,
        area = 0,
        property = 1,
        category = 2,
        dwelling = 3
    }
}
