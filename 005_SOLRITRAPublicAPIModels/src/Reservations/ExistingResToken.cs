/*
 * Pairs a reservation id with a flag for whether a token already exists.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ExistingResToken
    {
        public int reservationId { get; set; }
        public bool existingToken { get; set; }
    }
}
