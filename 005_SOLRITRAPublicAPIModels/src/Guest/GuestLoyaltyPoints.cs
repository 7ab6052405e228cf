/*
 * Loyalty enrolment per guest; points is held as a string.
 */
namespace SOLRITRA.PublicAPIModels.Guest
{
    public class GuestLoyaltyPoints
    {
        public int guestId { get; set; }
        public string points { get; set; }
        public bool enrolled { get; set; }
    }
}
