using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.Contact
{
    /// <summary>
    /// Link used to Create a Contact from Lost Contact
    /// </summary>
    public class ContactLink : ItemStub
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nId">Id</param>
        /// <param name="sName">Name</param>
        /// <param name="sLink">Link</param>
        public ContactLink(int nId, string sName, string sLink) : base(nId, sName, sLink) { }      
    }
}
