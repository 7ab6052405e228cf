/*
 * Webhook entity codes from member order; notset is 0, mealPlan 3.
 */
namespace SOLRITRA.PublicAPIModels.Webhooks
{
    public enum EntityTypes
    {
        notset,
        reservation,
        guest,
        mealPlan
    }
}
