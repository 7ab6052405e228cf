/*
 * Pairs an id and description with the list of property ids it applies to.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class ItemWithPropertyIds
    {
        public int id { get; set; }
        public string description { get; set; }
        public List<int> propertyIds { get; set; }
    }

}
