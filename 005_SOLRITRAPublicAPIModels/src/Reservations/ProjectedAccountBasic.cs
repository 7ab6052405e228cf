/*
 * Projected account figures: balance, tax and total as decimals.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ProjectedAccountBasic
    {
        public decimal balance { get; set; }
        public decimal tax { get; set; }
        public decimal total { get; set; }
    }
}
