/*
 * Names a partner and a module type, each by numeric id and by text.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public class ModuleInfo
    {
        public int partnerId { get; set; }
        public string partnerName { get; set; }
        public int moduleTypeId { get; set; }
        public string moduleType { get; set; }
    }
}
