/*
 * Boomgate position codes; InThePark, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public enum BoomgateStatus
    {
        InThePark = 0,
        OutOfThePark = 1,
        NotSure = 2
    }
}
