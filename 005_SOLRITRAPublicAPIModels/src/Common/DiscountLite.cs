/*
 * Describes a discount: its description, IBE availability flag and minimum and maximum night stay,
 * on top of ItemLite's id and name.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class DiscountLite : ItemLite
    {
        public bool availableToIbe { get; set; }
        public string description { get; set; }
        public int minimumNightStay { get; set; }
        public int maximumNightStay { get; set; }
    }
}
