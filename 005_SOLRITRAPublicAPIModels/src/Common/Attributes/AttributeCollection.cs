/*
 * Groups a list of attributes under optional area, property and category ids, and any id left null
 * stays unset.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Common.Attributes
{
    public class AttributeCollection
    {
        public int? areaId { get; set; }
        public int? propertyId { get; set; }
        public int? categoryId { get; set; }
        public List<AttributeFull> attributes { get; set; }
    }
}
