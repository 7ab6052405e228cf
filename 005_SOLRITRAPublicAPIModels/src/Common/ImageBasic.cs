/*
 * References an image by id, with its caption, URL and display order position.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class ImageBasic
    {
        public string caption { get; set; }
        public int id { get; set; }
        public int displayOrder { get; set; }
        public string url { get; set; }
    }
}
