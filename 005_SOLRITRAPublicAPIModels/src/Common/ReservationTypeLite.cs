/*
 * Describes a reservation type with ItemLite's id and name plus an inactive flag.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class ReservationTypeLite : ItemLite
    {
        public bool inactive { get; set; }
    }
}
