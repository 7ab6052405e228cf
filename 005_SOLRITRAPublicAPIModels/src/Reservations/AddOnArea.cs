/*
 * Adds an add-on type id and its name to the members inherited from ItemLite.
 */
using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class AddOnArea : ItemLite
    {
        public int addOnTypeId { get; set; }
        public string addOnType { get; set; }
    }
}
