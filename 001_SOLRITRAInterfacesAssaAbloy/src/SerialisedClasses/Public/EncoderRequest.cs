/*
 * Request that adds one encoder id to whatever BaseRequest carries.
 */
namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public class EncoderRequest : BaseRequest
    {
        public string EncoderId { get; set; }
    }
}
