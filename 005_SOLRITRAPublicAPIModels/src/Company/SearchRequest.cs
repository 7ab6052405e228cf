/*
 * Builds a company search request whose constructor turns enum choices into their names as
 * strings. It carries paging, a modified-since cutoff, and an optional list of field and value
 * pairs held in SearchParameter.
 */
using SOLRITRA.PublicAPIModels.Common;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Company
{
    public class SearchRequest
    {
        public int Offset { get; set; }
        public int Limit { get; set; }
        public string Sort { get; set; }
        public DateTime ModifiedSince { get; set; }
        public string InActiveView { get; set; }
        public List<SearchParameter> SearchParameters { get; set; }
        public string ModelType { get; set; }

        /// <summary>
        /// Called with no arguments, it gives offset 0, limit 100, sort "Id", ModifiedSince
        /// DateTime.MinValue, InActiveView "ActiveOnly", ModelType "Basic" and null
        /// SearchParameters.
        /// </summary>
        public SearchRequest(
            int nOffset = 0,
            int nLimit = 100,
            CompanyField nSortBy = CompanyField.Id,
            DateTime dModifiedSince = default,
            PublicAPIModels.Common.InActiveView nInActiveView = PublicAPIModels.Common.InActiveView.ActiveOnly,
            List<SearchParameter> lstSearchParameters = null,
            ReturnType nModelType = ReturnType.Basic)
        {
            Offset = nOffset;
            Limit = nLimit;
            // Enum ToString yields the member name, so CompanyField.Id becomes "Id"; a cast number
            // with no matching member becomes its digits instead.
            Sort = nSortBy.ToString();
            ModifiedSince = dModifiedSince;
            InActiveView = nInActiveView.ToString();
            SearchParameters = lstSearchParameters;
            ModelType = nModelType.ToString();
        }
    }

    public class SearchParameter
    {
        public string SearchField { get; set; }
        public string SearchValue { get; set; }
        /// <summary>
        /// Leaves both strings null.
        /// </summary>
        public SearchParameter()
        {

        }
        /// <summary>
        /// SearchField holds the CompanyField member name, such as "Id", not its number, and the
        /// value is kept as passed.
        /// </summary>
        public SearchParameter(CompanyField nSearchField, string sSearchValue)
        {
            SearchField = nSearchField.ToString();
            SearchValue = sSearchValue;
        }
    }
}
