/*
 * Holds the id, name and link for a company, set through ItemStub's constructor.
 */
using  SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.Company
{
    public class CompanyLink : ItemStub
    {
        public CompanyLink(int nId, string sName, string sLink) : base(nId, sName, sLink)
        {

        }
    }
}
