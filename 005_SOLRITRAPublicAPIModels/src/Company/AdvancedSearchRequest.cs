/*
 * Filters a company search by ids, id and account ranges, created and modified windows, five
 * user-defined fields, name and external reference, with paging and a numeric sort.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Company
{
    public class AdvancedSearchRequest
    {
        public List<int> ids { get; set; }
        public int idFrom { get; set; }
        public int idTo { get; set; }
        public List<int> accountIds { get; set; }
        /// <summary>
        /// These dates aren't nullable and default to DateTime.MinValue, while idFrom, idTo,
        /// offset, limit and sort default to 0 when not set.
        /// </summary>
        public DateTime createdFrom { get; set; }
        public DateTime createdTo { get; set; }
        public DateTime modifiedFrom { get; set; }
        public DateTime modifiedTo { get; set; }
        public string userDefined1 { get; set; }
        public string userDefined2 { get; set; }
        public string userDefined3 { get; set; }
        public string userDefined4 { get; set; }
        public string userDefined5 { get; set; }
        public string name { get; set; }
        public string externalReferenceId { get; set; }
        public int offset { get; set; }
        public int limit { get; set; }
        public int sort { get; set; }
    }
}
