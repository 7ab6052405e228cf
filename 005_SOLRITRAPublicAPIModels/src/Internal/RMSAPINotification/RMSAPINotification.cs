using System;

namespace SOLRITRA.PublicAPIModels.Internal.RMSAPINotification
{
    /// <summary>
    /// Request to view Subscription keys for API/Clients etc.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// Client Id the subscription key belongs to
        /// </summary>
        public int clientId { get; set; }
        /// <summary>
        /// API/Client/Customer Id
        /// </summary>
        public int entityId { get; set; }
        /// <summary>
        /// Type of API
        /// </summary>
        public EntityTypes entityTypeId { get; set; }
    }
    /// <summary>
    /// External Subscription Secrets for use in a Request
    /// </summary>
    public class RMSAPI
    {
        /// <summary>
        /// API/Client/Customer Id
        /// </summary>
        public int entityId { get; set; }
        /// <summary>
        /// Type of API
        /// </summary>
        public EntityTypes entityTypeId { get; set; }
        /// <summary>
        /// Key type
        /// </summary>
        public SubscriptionKeyTypes subscriptionKeyType { get; set; }
        /// <summary>
        /// Subscription/Client key
        /// </summary>
        public string subscriptionKey { get; set; }
    }
}
