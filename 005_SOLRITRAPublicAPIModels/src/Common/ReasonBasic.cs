/*
 * Holds a reason record: its ReasonTypes kind, a code, a description and the reason text itself.
 */
namespace SOLRITRA.PublicAPIModels.Common
{

    public class ReasonBasic
    {
        public int id { get; set; }
        public ReasonTypes reasonType { get; set; }
        public string code { get; set; }
        public string description { get; set; }
        public string reason { get; set; }
    }
}
