/*
 * Describes a booking source: ItemLite's id and name plus a code and an inactive flag.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class BookingSourceBasic : ItemLite
    {
        public string code { get; set; }
        public bool inactive { get; set; }
    }
}
