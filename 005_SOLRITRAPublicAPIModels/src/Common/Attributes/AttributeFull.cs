/*
 * Describes one attribute: its id, name, what it is associated to, and the availableToIbe flag.
 */
namespace SOLRITRA.PublicAPIModels.Common.Attributes
{
    public class AttributeFull
    {
        public int id { get; set; }
        public string name { get; set; }
        public string associatedTo { get; set; }
        public bool availableToIbe { get; set; }
    }
}
