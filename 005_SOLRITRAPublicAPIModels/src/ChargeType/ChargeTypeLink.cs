/*
 * Holds the id, name and link for a charge type, all set through ItemStub's constructor.
 */
using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.ChargeType
{
    public class ChargeTypeLink : ItemStub
    {
        public ChargeTypeLink(int nId, string sName, string sLink) : base(nId, sName, sLink)
        {
        }
    }
}
