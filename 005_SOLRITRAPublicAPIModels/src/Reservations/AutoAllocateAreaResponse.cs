/*
 * Result of automatic area allocation for one reservation: a success flag, the assigned area id,
 * or an error message.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class AutoAllocateAreaResponse
    {
        public int reservationId { get; set; }
        public string errorMessage { get; set; }
        public int areaId { get; set; }
        public bool success { get; set; }
    }
}
