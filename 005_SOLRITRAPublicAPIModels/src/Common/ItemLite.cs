/*
 * Holds the base id and name pair that many lookup types here extend.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class ItemLite
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
