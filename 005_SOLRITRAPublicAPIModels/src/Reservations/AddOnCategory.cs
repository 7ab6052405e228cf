/*
 * An ItemLite extended with the id of the property it belongs to.
 */
using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class AddOnCategory : ItemLite
    {
        public int propertyId { get; set; }
    }
}
