/*
 * Request that adds one resource id to whatever BaseRequest carries.
 */
namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public class ResourceRequest : BaseRequest
    {
        public string ResourceId { get; set; }
    }
}
