/*
 * Describes a loyalty tier: its level name, a decimal point multiplier and a minimumRequiredPoints
 * threshold.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class LoyaltyLevel
    {
        public int id { get; set; }
        public string level { get; set; }
        public decimal multiplier { get; set; }
        public int minimumRequiredPoints { get; set; }
    }
}
