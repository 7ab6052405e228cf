/*
 * An ItemLite bed configuration with a quantity count.
 */
using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class BedConfigurationBasic : ItemLite
    {
        public int quantity { get; set; }
    }
}
