/*
 * Reservation status codes 0 to 10 without gaps; Unconfirmed, at 0, is the unset default.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public enum Status
    {
        Unconfirmed = 0,
        Confirmed = 1,
        Arrived = 2,
        Departed = 3,
        Cancelled = 4,
        Maintenance = 5,
        Quote = 6,
        StopSell = 7,
        OwnerOccupied = 8,
        NoShow = 9,
        Pencil = 10
    }
}
