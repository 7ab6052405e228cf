/*
 * Gate settings: a default expiry time plus the list of configured BoomgateDevice entries.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// Boomgate configuration
    /// </summary>
    public class BoomgateConfiguration
    {
        public DateTime defaultExpiryTime { get; set; }
        public List<BoomgateDevice> devices { get; set; }
    }
}
