/*
 * Wraps a bare list of integer ids, and the list starts null.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class Ids
    {
        public List<int> ids { get; set; }
    }

}
