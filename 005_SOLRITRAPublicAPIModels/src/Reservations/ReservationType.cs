/*
 * Reservation kind codes; Normal, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public enum ReservationType
    {
        Normal = 0,
        Event = 1
    }
}
