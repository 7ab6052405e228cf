/*
 * Webhook action codes from member order: notset 0 through statusModification 4.
 */
namespace SOLRITRA.PublicAPIModels.Webhooks
{
    public enum ActionTypes
    {
        notset,
        creation,
        modification,
        delete,
        statusModification
    }
}
