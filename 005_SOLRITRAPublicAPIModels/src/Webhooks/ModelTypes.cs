/*
 * Payload detail codes; lite is 1 and full is 2, the reverse of ReturnType.
 */
namespace SOLRITRA.PublicAPIModels.Webhooks
{
    public enum ModelTypes
    {
        basic = 0,
        lite = 1,
        full = 2
    }
}
