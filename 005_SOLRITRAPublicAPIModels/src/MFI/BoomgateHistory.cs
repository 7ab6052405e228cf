/*
 * One gate event entry: the access number used, when it was used, at which gate, a comment and
 * whether it was valid.
 */
using System;

namespace SOLRITRA.PublicAPIModels.MFI
{
    public class BoomgateHistory
    {
        public string accessNumber { get; set; }
        public DateTime theDate { get; set; }
        public int boomgateId { get; set; }
        public string comment { get; set; }
        public bool valid { get; set; }
    }
}
