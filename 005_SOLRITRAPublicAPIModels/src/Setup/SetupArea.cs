/*
 * Holds area models. One is a search request that filters by lists of ids and text values, by id,
 * created and modified ranges, and by two optional flags. The response side has dwelling option
 * lists, a physical configuration record and a Lite-to-Basic chain built on Common.ItemLite.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Setup
{
    #region Request Objects
    public class AreaSearchRequest
    {
        #region BASE

        /// <summary>
        /// The list filters are reference types, so each one is null when omitted. idFrom and idTo
        /// are plain ints and default to 0.
        /// </summary>
        public List<int> ids { get; set; }

        public int idFrom { get; set; }

        public int idTo { get; set; }

        public List<string> areaNames { get; set; }

        public List<int> categoryIds { get; set; }

        public List<string> cleanStatuses { get; set; }

        /// <summary>
        /// The date bounds are non-nullable, so an omitted bound stays at DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime createdFrom { get; set; }

        public DateTime createdTo { get; set; }

        public List<string> extensions { get; set; }

        public List<string> externalReferences { get; set; }

        public List<string> guestDescriptions { get; set; }

        /// <summary>
        /// Nullable so that an omitted filter (null) stays distinct from an explicit false.
        /// interconnecting follows the same pattern.
        /// </summary>
        public bool? inactive { get; set; }

        public bool? interconnecting { get; set; }

        public List<string> keyNumbers { get; set; }

        public List<int> propertyIds { get; set; }

        public DateTime modifiedFrom { get; set; }

        public DateTime modifiedTo { get; set; }

        public List<int> reservationIds { get; set; }
        #endregion
    }
    #endregion Request Objects

    #region Response Objects
    /// <summary>
    /// Each dwelling dimension is a list of Common.ItemLite id/name items rather than a single
    /// value.
    /// </summary>
    public class AreaDwelling
    {
        public List<Common.ItemLite> dwellingLength { get; set; }

        public List<Common.ItemLite> dwellingSlide { get; set; }

        public List<Common.ItemLite> dwellingType { get; set; }
    }

    /// <summary>
    /// Combines size, room counts and coordinates with three AllowedOptions settings for children,
    /// pets and smoking.
    /// </summary>
    public class AreaConfiguration : Common.ItemLite
    {
        public AllowedOptions childrenAllowed { get; set; }

        public DateTime expiryDate { get; set; }

        public string floor { get; set; }

        public decimal length { get; set; }

        /// <summary>
        /// Latitude and longitude are strings, not numeric types, so the model applies no range or
        /// format check.
        /// </summary>
        public string latitude { get; set; }

        public string longitude { get; set; }

        public int numberOfBedrooms { get; set; }

        public int numberOfFullBaths { get; set; }

        public int numberOfHalfBaths { get; set; }

        public int numberOfShowers { get; set; }

        public AllowedOptions petsAllowed { get; set; }

        public AllowedOptions smokingAllowed { get; set; }

        public decimal squareMeters { get; set; }

        public decimal width { get; set; }
    }

    /// <summary>
    /// Adds nothing to Common.ItemLite. It gives areas their own type at the root of the
    /// AreaLite-to-AreaBasic chain.
    /// </summary>
    public class AreaLite : Common.ItemLite
    {
    }

    public class AreaBasic : AreaLite
    {
        public string cleanStatus { get; set; }

        public string description { get; set; }

        public string extension { get; set; }

        public string guestDescription { get; set; }

        public bool inactive { get; set; }

        public bool interconnecting { get; set; }

        /// <summary>
        /// There are two separate key number slots, unlike the single keyNumbers list used for
        /// searching.
        /// </summary>
        public string keyNumber1 { get; set; }

        public string keyNumber2 { get; set; }

        public int maxOccupants { get; set; }
    }
    #endregion Response Objects
}
