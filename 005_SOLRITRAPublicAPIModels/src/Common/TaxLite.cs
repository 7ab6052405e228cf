/*
 * Describes a tax reference with ItemLite's id and name and nothing more.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class TaxLite : ItemLite
    {

    }
}
