/*
 * Notification entity codes, with NotSet as the zero default.
 */
namespace SOLRITRA.PublicAPIModels.Internal.RMSAPINotification
{
    public enum EntityTypes
    {
        NotSet = 0,
        OnlineAgent = 1
    }
}
