/*
 * Wraps a delivery, pairing a client id and subscription with an untyped object payload.
 */
namespace SOLRITRA.PublicAPIModels.Webhooks
{
    public class EventSubscriptionNotification
    {
        public int clientId { get; set; }
        public EventSubscription subscription { get; set; }
        public object data { get; set; }
    }
}
