/*
 * A new status as text, with a nullable reason id that may be left out.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class StatusUpdateRequest
    {
        public string status { get; set; }
        public int? reasonId { get; set; }
    }
}
