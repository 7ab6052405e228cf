/*
 * Holds category response models. A Lite type with id, name and property id is extended by a Basic
 * type with booking, grouping, occupancy and default time fields. A separate type holds the
 * options used for online booking.
 */
using Newtonsoft.Json;
using System;

namespace SOLRITRA.PublicAPIModels.Setup
{
    #region Response Objects
    /// <summary>
    /// Declares id and name itself rather than deriving from Common.ItemLite as the area types do.
    /// </summary>
    public class CategoryLite
    {
        public int id { get; set; }

        public string name { get; set; }

        public int propertyId { get; set; }
    }

    public class CategoryOnlineOptions
    {
        public int id { get; set; }

        /// <summary>
        /// Spelled availableToIBE here but availableToIbe in CategoryBasic, so the two property
        /// names differ in case.
        /// </summary>
        public bool availableToIBE { get; set; }

        public string headline { get; set; }

        public int minimumOccupantsPerRoom { get; set; }

        public int numberOfBedrooms { get; set; }

        public int numberOfFullBaths { get; set; }

        public int numberOfHalfBaths { get; set; }

        /// <summary>
        /// A count of rooms to hold back, kept as an int next to the other room and bathroom
        /// counts.
        /// </summary>
        public int numberOfRoomsToHoldFromIBE { get; set; }

        public int numberOfShowers { get; set; }
    }

    public class CategoryBasic : CategoryLite
    {
        public bool allowBookingByCategory { get; set; }

        public bool availableToIbe { get; set; }

        public string categoryClass { get; set; }

        public int categoryTypeGroupingId { get; set; }

        public int glCodeId { get; set; }

        public bool inactive { get; set; }

        public bool interconnecting { get; set; }

        public string longDescription { get; set; }

        public int numberOfAreas { get; set; }

        /// <summary>
        /// Occupancy limits are set both per category and per category type.
        /// </summary>
        public int maxOccupantsPerCategory { get; set; }

        public int maxOccupantsPerCategoryType { get; set; }
        /// <summary>
        /// Arrival and departure times are TimeSpan values here, while ibeSettings uses DateTime
        /// for its default arrival and departure times.
        /// </summary>
        public TimeSpan defaultArrivalTime { get; set; }
        public TimeSpan defaultDepartureTime { get; set; }
    }


    #endregion Response Objects
}
