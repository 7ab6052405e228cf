namespace SOLRITRA.PublicAPIModels.Guest
{
    /// <summary>
    /// A model for updating a Guest's RV Info
    /// </summary>
    public class DwellingUpdate
    {        
        /// <summary>
        /// The dwelling length.
        /// </summary>
        public int lengthId { get; set; }
        /// <summary>
        /// The width of the Guest's dwelling.
        /// </summary>
        public int slideId { get; set; }
        /// <summary>
        /// The dwelling type.
        /// </summary>
        public int typeId { get; set; }
        /// <summary>
        /// The year of the Guest's Dwelling.
        /// </summary>
        public int year { get; set; }
        /// <summary>
        /// The Towing Id of the Guest's towing vehicle
        /// </summary>
        public int towingId { get; set; }
    }
}
