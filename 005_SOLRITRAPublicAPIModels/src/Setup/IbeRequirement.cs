/*
 * Adds a display order, a deposit-exclusion flag and a long description to the Common.ItemLite
 * base.
 */
namespace SOLRITRA.PublicAPIModels.Setup
{
    #region ResponseObject
    public class IbeRequirement : Common.ItemLite
    {
        public int displayOrder { get; set; }

        public bool excludeFromDeposit { get; set; }

        public string longDescription { get; set; }
    }
    #endregion
}
