/*
 * Describes a market segment, adding a short description, code and inactive flag to ItemLite's id
 * and name.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class MarketSegment : ItemLite
    {
        public string shortDescription { get; set; }
        public string code { get; set; }
        public bool inactive { get; set; }
    }
    
}
