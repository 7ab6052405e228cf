/*
 * Exception type that only carries a message, which it passes straight to the base Exception.
 */
using System;

namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public class SOLRITRAException : Exception
    {
        public SOLRITRAException(string Message) : base(Message)
        {
        }
    }
}
