/*
 * Gate access check by card number. The request names the property, the card, a GateType, an
 * override flag and a gate id; the response gives an allowed flag, a reason and a BoomgateCard
 * with reservation, zone and client name.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public class BoomgateCardRequest
    {
        public int propertyId { get; set; }
        public string cardNumber { get; set; }
        public GateType gateType { get; set; }
        public bool gateOverrideStatus { get; set; }
        public int boomgateId { get; set; }
    }
    public class BoomgateCardResponse
    {
        public bool accessAllowed { get; set; }
        public string reason { get; set; }
        public BoomgateCard boomgateCard { get; set; }
    }
    public class BoomgateCard
    {
        public int reservationId { get; set; }
        public int zoneId { get; set; }
        public string zone { get; set; }
        public string clientName { get; set; }
    }
}
