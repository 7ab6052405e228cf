/*
 * Response that returns resources, each holding an id plus string lists of parameters and
 * properties.
 */
using System.Collections.Generic;

namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public class Resource
    {
        public string Id { get; set; }
        public List<string> Parameters { get; set; }
        public List<string> Properties { get; set; }
    }

    public class ResourceResponse : BaseResponse
    {
        /// <summary>
        /// Null until assigned, because no constructor or initialiser creates the list.
        /// </summary>
        public List<Resource> Resources { get; set; }
    }
}
