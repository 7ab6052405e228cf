/*
 * Matching modes with implicit codes: urlContains 0, urlExact 1.
 */
namespace SOLRITRA.PublicAPIModels.Internal.RMSAPINotification
{
    public enum SubscriptionKeyTypes
    {
        urlContains,
        urlExact
    }
}
