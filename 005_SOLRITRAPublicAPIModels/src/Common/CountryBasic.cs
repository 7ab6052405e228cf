/*
 * Describes a country with only the id and name inherited from ItemLite.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class CountryBasic : ItemLite
    {
    }
}
