/*
 * A named document with its content held as a string and a free-text note.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class Document
    {
        public string documentName { get; set; }
        public string documentContent { get; set; }
        public string note { get; set; }
    }
}
