/*
 * Membership kind codes, with NotSet as the zero default.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public enum MembershipTypes
    {
        NotSet = 0,
        FrequentFlyer = 1,
        Loyalty = 2
    }
}
