/*
 * Holds one GL code's id, code text, name and grouping id, and whether it counts toward
 * accommodation revenue.
 */
namespace SOLRITRA.PublicAPIModels.Accounting
{
    public class GLCodeBasic
    {
        public int id { get; set; }
        public string glCode { get; set; }
        public string name { get; set; }
        public int groupingId { get; set; }
        public bool includeInAccommodationRevenue { get; set; }
    }
}
