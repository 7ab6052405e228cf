/*
 * Carries a paging request with offset and limit, plus a single id or a list of ids.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class SearchRequest
    {
        public int offset { get; set; }
        public int limit { get; set; }
        public int id { get; set; }
        public List<int> ids { get; set; }
    }

}
