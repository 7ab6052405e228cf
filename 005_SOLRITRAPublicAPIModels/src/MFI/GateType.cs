/*
 * Gate direction codes; InGate is 0, Neutral is 2.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public enum GateType
    {
        InGate = 0,
        OutGate = 1,
        Neutral = 2
    }
}
