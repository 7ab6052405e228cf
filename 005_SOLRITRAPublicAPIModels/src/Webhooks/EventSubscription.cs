/*
 * Describes a webhook subscription: the endpoint, the entity type, action, sub-action and model
 * type it covers, and its property and agent ids.
 */
namespace SOLRITRA.PublicAPIModels.Webhooks
{
    public class EventSubscription
    {
        public int id { get; set; }
        public string endpoint { get; set; }
        public EntityTypes entityType { get; set; }
        public ActionTypes action { get; set; }
        public string subAction { get; set; }
        public int propertyId { get; set; }
        public int publicAgentId { get; set; }
        public ModelTypes modelType { get; set; }
    }
}
