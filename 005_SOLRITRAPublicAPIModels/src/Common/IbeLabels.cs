/*
 * Holds three settable text labels for accommodation, dock and site.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class IbeLabels
    {
        public string accommodation { get; set; }
        public string dock { get; set; }
        public string site { get; set; }
    }
}
