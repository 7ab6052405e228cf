namespace SOLRITRA.PublicAPIModels.ChargeType
{
    /// <summary>
    ///     This is the smallest representation of the ChargeType model we will use for general list and get all functions
    /// </summary>
    public class ChargeTypeLite
    {
        public int id { get; set; }
        public string name { get; set; }

        /// <summary>
        /// Kept explicitly, since declaring the other constructor removes the implicit
        /// parameterless one.
        /// </summary>
        public ChargeTypeLite()
        {
        }

        /// <summary>
        /// Stores both values unchecked; a null name stays null.
        /// </summary>
        public ChargeTypeLite(int nId, string sName)
        {
            id = nId;
            name = sName;
        }
    }
}
