/*
 * Requests that a check be voided, identified by its checkReference string, and returns success, a
 * message and a separate roomChargeExists flag.
 */
namespace SOLRITRA.PublicAPIModels.Micros
{
    public class VoidCheckRequest
    {
        public string checkReference { get; set; }
    }

    public class VoidCheckResponse
    {
        public bool roomChargeExists { get; set; }
        public bool success { get; set; }
        public string message { get; set; }
    }
}
