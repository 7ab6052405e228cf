/*
 * Holds an id, name and link in an abstract base whose single constructor makes every subclass
 * supply all three.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public abstract class ItemStub
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Link { get; set; }
        
        public ItemStub(int nId, string sName, string sLink)
        {
            Id = nId; 
            Name = sName;
            Link = sLink;
        }

    }
}
