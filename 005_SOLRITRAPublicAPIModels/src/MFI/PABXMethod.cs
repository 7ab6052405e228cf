/*
 * Two PABX codes; Extension, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public enum PABXMethod
    {
        Extension = 0,
        Pin = 1
    }
}
