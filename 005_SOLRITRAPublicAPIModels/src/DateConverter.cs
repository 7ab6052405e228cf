using Newtonsoft.Json.Converters;

namespace SOLRITRA.PublicAPIModels
{
    /// <summary>
    /// Writes a DateTime as its date only (yyyy-MM-dd) and reads it back.
    /// </summary>
    public class DateConverter : IsoDateTimeConverter
    {
        public DateConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
