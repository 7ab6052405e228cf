/*
 * Detail level codes; Lite is 2, after Full, unlike ModelTypes.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public enum ReturnType
    {
        Basic = 0,
        Full = 1,
        Lite = 2
    }
}
