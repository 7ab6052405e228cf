/*
 * Gate access check by access number. The request names the property, the access number, the gate
 * and override settings and a default expiry; the response gives an allowed flag, a reason, a
 * status and the matched access-number record.
 */
using System;

namespace SOLRITRA.PublicAPIModels.MFI
{
    public class BoomgateAccessRequest
    {
        public int propertyId { get; set; }
        public string accessNumber { get; set; }
        public DateTime defaultExpiryTime { get; set; }
        /// <summary>
        /// Held as a plain int, while BoomgateCardRequest and BoomgateDevice use the GateType type
        /// for a field of the same name.
        /// </summary>
        public int gateType { get; set; }
        public bool gateOverrideStatus { get; set; }
        public int boomgateId { get; set; }
    }

    public class BoomgateAccessResponse
    {
        public bool accessAllowed { get; set; }
        public BoomgateAccessNumber accessNumberRecord { get; set; }
        public BoomgateStatus status { get; set; }
        public string reason { get; set; }
    }

    public class BoomgateAccessNumber
    {
        public string rego { get; set; }
        public int reservationId { get; set; }
        public int zoneId { get; set; }
        public string zone { get; set; }
        public string boomgateUser { get; set; }
    }
}
