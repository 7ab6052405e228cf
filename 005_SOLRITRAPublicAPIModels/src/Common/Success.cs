/*
 * Returns a result flag whose constructor sets success to true on each new instance.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class Success
    {
        public bool success { get; set; }

        public Success()
        {
            success = true;
        }
    }
}
