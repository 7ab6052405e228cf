/*
 * Two response shapes: HealthCheckResponse reports status, version, environment, policy type and
 * request counters, while CheckConnectionResponse returns a token string with debug information.
 */
namespace SOLRITRA.PublicAPIModels.HealthCheck
{
    public class HealthCheckResponse
    {
        public string status { get; set; }
        public string version { get; set; }
        public string other { get; set; }
        public string env { get; set; }
        public string policyType { get; set; }
        public int totalRequests { get; set; }
        public int maxRequestSize { get; set; }
    }

    public class CheckConnectionResponse
    {
        public string token { get; set; }
        public string debugInfo { get; set; }
    }

}
