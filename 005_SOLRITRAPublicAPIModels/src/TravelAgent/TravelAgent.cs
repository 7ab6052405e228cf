/*
 * Holds travel agent models. A Lite type with id and name grows into Basic, with contact, address,
 * market and user-defined fields, and then into Full, with account, audit, billing and parent
 * fields. The file also has a search request with list filters, id and date ranges and
 * limit/offset paging, plus a rate type that adds a date range and location to ARI.RateBasic.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using SOLRITRA.PublicAPIModels.ARI;

namespace SOLRITRA.PublicAPIModels.TravelAgent
{
    #region Request Objects

    /// <summary>
    /// The root of the Lite-to-Basic-to-Full chain, so each richer response type also carries id
    /// and name.
    /// </summary>
    public class TravelAgentLite
    {
        public int id { get; set; }

        public string name { get; set; }
    }

    /// <summary>
    /// In this namespace, SearchRequest means this type. TravelAgentGroupAllotment.cs has to write
    /// Common.SearchRequest to reach the other one.
    /// </summary>
    public class SearchRequest
    {
        public List<int> ids { get; set; }

        public int idFrom { get; set; }

        public int idTo { get; set; }

        public List<int> accountIds { get; set; }

        /// <summary>
        /// The date bounds are non-nullable, so an omitted bound is DateTime.MinValue.
        /// </summary>
        public DateTime createdFrom { get; set; }

        public DateTime createdTo { get; set; }
        public DateTime modifiedFrom { get; set; }

        public DateTime modifiedTo { get; set; }

        /// <summary>
        /// The user-defined, IATA, external reference and name filters each take one string, while
        /// ids and accountIds take lists.
        /// </summary>
        public string userDefined1 { get; set; }

        public string userDefined2 { get; set; }

        public string userDefined3 { get; set; }

        public string userDefined4 { get; set; }

        public string userDefined5 { get; set; }

        public string iataNumber { get; set; }

        public string externalReferenceId { get; set; }

        public string name { get; set; }

        /// <summary>
        /// limit and offset are ints that default to 0 when omitted. Reading them as a page, offset
        /// 40 with limit 20 would be the third page of 20.
        /// </summary>
        public int limit { get; set; }

        public int offset { get; set; }
    }

    /// <summary>
    /// Adds a validity date range, a town and a country id to the inherited ARI.RateBasic fields.
    /// </summary>
    public class TravelAgentRateBasic : RateBasic
    {
        public DateTime fromDate { get; set; }

        public DateTime toDate { get; set; }

        public string town { get; set; }

        public int countryId { get; set; }
    }
    #endregion Request Objects

    #region Response Objects

    public class TravelAgentBasic : TravelAgentLite
    {
        public string abn { get; set; }

        public string address1 { get; set; }

        public string address2 { get; set; }

        public string address3 { get; set; }

        public int bookingSourceId { get; set; }

        public string city { get; set; }

        public int cityMasterId { get; set; }

        public int competitorMasterId { get; set; }

        public int countryId { get; set; }

        public string email { get; set; }

        /// <summary>
        /// Named externalRefId here but externalReferenceId on SearchRequest.
        /// </summary>
        public string externalRefId { get; set; }

        public string fax { get; set; }

        public string iataNumber { get; set; }

        public bool inactive { get; set; }

        public string inactiveReason { get; set; }

        public int industryMasterId { get; set; }

        public int marketSegmentId { get; set; }

        public string phone { get; set; }

        public string postCode { get; set; }

        public string salesSource { get; set; }

        public string state { get; set; }

        public int subMarketSegmentId { get; set; }

        public string tradingAs { get; set; }

        public string userDefined1 { get; set; }

        public string userDefined2 { get; set; }

        public string userDefined3 { get; set; }

        public string userDefined4 { get; set; }

        public string userDefined5 { get; set; }
    }

    /// <summary>
    /// Adds the names behind cityMasterId and competitorMasterId, audit ids and dates, account and
    /// GL links, notes, a parent agent id and a charge-back flag.
    /// </summary>
    public class TravelAgentFull : TravelAgentBasic
    {
        public string cityMasterName { get; set; }

        public string competitorMasterName { get; set; }

        public int accountId { get; set; }

        public DateTime createdDate { get; set; }

        public int createdById { get; set; }

        public DateTime modifiedDate { get; set; }

        public int modifiedById { get; set; }

        public string billingNote { get; set; }

        public int glCodeId { get; set; }

        public string notes { get; set; }

        /// <summary>
        /// A plain int, so an agent with no parent cannot be told apart from a parent id of 0.
        /// </summary>
        public int parentId { get; set; }

        public bool chargeBack { get; set; }
    }
    #endregion Response Objects

}
