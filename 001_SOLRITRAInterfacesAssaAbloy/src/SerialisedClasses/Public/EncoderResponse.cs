/*
 * Response that adds a list of encoder ids and a success flag to BaseResponse.
 */
using System.Collections.Generic;

namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public class EncoderResponse : BaseResponse
    {
        /// <summary>
        /// Stays null unless assigned, because nothing here creates the list.
        /// </summary>
        public List<string> EncoderIds { get; set; }
        public bool Success { get; set; }
    }
}
