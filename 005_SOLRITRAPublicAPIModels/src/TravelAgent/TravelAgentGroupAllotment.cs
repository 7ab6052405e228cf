/*
 * Holds group allotment models. Search results nest as response, then a group per allotment id,
 * then option details, then per-category allotments with their own date ranges. Breakdown results
 * nest as response, then allotment, then category, then per-day picked-up, released and remaining
 * counts. Request types select by company ids, by property and date ranges on top of
 * Common.SearchRequest, or by allotment ids and an optional date window.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static SOLRITRA.PublicAPIModels.TravelAgent.GroupAllotmentDetails;
using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.TravelAgent
{
    #region Request Objects

    public class GroupAllotmentCompanyRequest
    {
        public List<int> companyIds { get; set; }
    }

    /// <summary>
    /// Written as Common.SearchRequest because the enclosing namespace declares its own, different
    /// SearchRequest.
    /// </summary>
    public class GroupAllotmentSearchRequest : Common.SearchRequest
    {
        public List<int> propertyIds { get; set; }

        public DateTime fromDate { get; set; }

        public DateTime toDate { get; set; }

        public DateTime createdFrom { get; set; }

        public DateTime createdTo { get; set; }

        public DateTime modifiedFrom { get; set; }

        public DateTime modifiedTo { get; set; }
    }

    public class GroupAllotmentBreakdownSearch
    {
        /// <summary>
        /// The window bounds are nullable, so each side can be left open. dateOfNow is not nullable
        /// and is DateTime.MinValue when omitted.
        /// </summary>
        public DateTime? fromDate { get; set; }

        public DateTime? toDate { get; set; }

        public List<int> groupAllotmentIds { get; set; }

        public DateTime dateOfNow { get; set; }
    }

    #endregion

    #region Response Objects

    /// <summary>
    /// GroupAllotments starts with an upper-case letter, unlike the lower-case property names used
    /// elsewhere in these models.
    /// </summary>
    public class GroupAllotmentBreakdownResponse
    {
        public List<GroupAllotmentBreakdown> GroupAllotments { get; set; }
    }

    public class GroupAllotmentBreakdown
    {
        public int groupAllotmentId { get; set; }

        public string name { get; set; }

        public int rateId { get; set; }

        public List<GroupAllotmentBreakdownCategory> categoryAllotment { get; set; }
    }

    public class GroupAllotmentBreakdownCategory
    {
        public int allotmentId { get; set; }

        public int categoryId { get; set; }

        public string category { get; set; }

        public int propertyId { get; set; }


        public int allotment { get; set; }

        public List<GroupAllotmentDayBreakdown> dayBreakdown { get; set; }
    }

    /// <summary>
    /// One row per date for a category allotment, with picked-up, released and remaining counts.
    /// </summary>
    public class GroupAllotmentDayBreakdown
    {
        /// <summary>
        /// Serialized through Common's DateConverter instead of the default DateTime handling. The
        /// other dates in this file are not.
        /// </summary>
        [JsonConverter(typeof(DateConverter))]
        public DateTime theDate { get; set; }

        public int pickedUp { get; set; }
        public int released { get; set; }
        public int remaining { get; set; }
    }



    /// <summary>
    /// Derives from TravelAgentBasic, so it carries every travel agent contact and market field
    /// plus a modified date.
    /// </summary>
    public class GroupAllotmentBasic : TravelAgentBasic
    {
        public DateTime modifiedDate { get; set; }
    }

    public class GroupAllotmentLite : TravelAgentLite
    {

    }

    /// <summary>
    /// The company, agent and wholesaler ids are nullable, so any of them can be absent, and each
    /// comes with its display name.
    /// </summary>
    public class GroupAllotmentLink
    {
        public int id { get; set; }

        public string name { get; set; }

        public int? companyId { get; set; }

        public string companyName { get; set; }

        public int? agentId { get; set; }

        public string agentName { get; set; }

        public int? wholesalerId { get; set; }

        public string wholesalerName { get; set; }
    }

    /// <summary>
    /// Groups the option-level detail records that share one groupAllotmentId.
    /// </summary>
    public class GroupAllotmentDetailsGroup
    {
        public int groupAllotmentId { get; set; }

        public List<GroupAllotmentDetails> allotments { get; set; }
    }

    public class GroupAllotmentSearchResponse
    {
        public List<GroupAllotmentDetailsGroup> groupAllotments { get; set; }
    }

    public class GroupAllotmentDetails
    {
        public string name { get; set; }

        public int groupAllotmentId { get; set; }

        public int groupOptionId { get; set; }

        /// <summary>
        /// Lists the days of the week the allotment applies to, using System.DayOfWeek.
        /// </summary>
        public List<DayOfWeek> availableFor { get; set; }

        public int daysBeforeRelease { get; set; }

        public DateTime releaseDate { get; set; }

        /// <summary>
        /// Determines how room release is calculated
        /// </summary>
        public ReleaseMethod releaseMethod { get; set; }

        public int discountId { get; set; }

        public int discountReasonId { get; set; }

        public bool doNotSellAboveAllotment { get; set; }

        public DateTime fromDate { get; set; }

        public GroupStatus groupStatus { get; set; }

        public bool guaranteed { get; set; }

        public int rateId { get; set; }

        public bool setPermanently { get; set; }

        public DateTime toDate { get; set; }

        public List<GroupAllotmentCategory> categoryAllotment { get; set; }

        /// <summary>
        /// Starts categoryAllotment as an empty list, so a new instance can have categories added
        /// without a null check.
        /// </summary>
        public GroupAllotmentDetails()
        {
            categoryAllotment = new List<GroupAllotmentCategory>();
        }

        /// <summary>
        /// NotSet is declared first, so it is the value 0 that an unassigned groupStatus holds.
        /// </summary>
        public enum GroupStatus
        {
            NotSet,
            Proposal,
            Provisional,
            Definite
        }
    }

    /// <summary>
    /// One category's allotment within a property, with its own from and to dates next to those on
    /// the parent details.
    /// </summary>
    public class GroupAllotmentCategory
    {
        public int propertyId { get; set; }

        public int categoryId { get; set; }

        public string categoryName { get; set; }

        public int allotment { get; set; }

        public int allotmentId { get; set; }

        public DateTime fromDate { get; set; }

        public DateTime toDate { get; set; }
    }


    #endregion Response
}
