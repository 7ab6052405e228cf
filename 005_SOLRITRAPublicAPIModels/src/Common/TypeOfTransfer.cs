/*
 * Transfer direction codes, with NotSet as the zero default.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public enum TypeOfTransfer
    {
        NotSet = 0,
        Pickup = 1,
        DropOff = 2
    }
}
