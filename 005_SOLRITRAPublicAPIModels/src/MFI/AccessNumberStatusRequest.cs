/*
 * Pairs one access number at a property with a BoomgateStatus.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public class AccessNumberStatusRequest
    {
        public int propertyId { get; set; }
        public string accessNumber { get; set; }
        public BoomgateStatus status { get; set; }
    }
}
