/*
 * Message content (body, header1, subject) tied to a reservation, a property and a guest by their
 * ids.
 */
namespace SOLRITRA.PublicAPIModels.MessageCentre
{
    public class AcknowledgementRequest
    {
        public string body { get; set; }
        public string header1 { get; set; }
        public int reservationId { get; set; }
        public string subject { get; set; }
        public int propertyId { get; set; }
        public int guestId { get; set; }
    }
}
