using Newtonsoft.Json;
using System;
using System.Globalization;

namespace SOLRITRA.PublicAPIModels
{
    /// <summary>
    /// Writes a decimal as a string formatted with the format string given to the constructor,
    /// and reads it back in the same (current) culture.
    /// </summary>
    public class DecimalFormatConverter : JsonConverter
    {
        private readonly string _format;

        public DecimalFormatConverter(string format)
        {
            _format = format;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(decimal) || objectType == typeof(decimal?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(string.Format(_format, value));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.String)
                return decimal.Parse((string)reader.Value, NumberStyles.Number, CultureInfo.CurrentCulture);
            return serializer.Deserialize(reader, objectType);
        }
    }
}
