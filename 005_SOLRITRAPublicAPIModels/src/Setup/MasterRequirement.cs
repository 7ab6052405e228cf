/*
 * Describes a requirement item on top of Common.ItemLite. It carries a fee type, daily-charge
 * flags, a quantity, pricing fields and links to a grouping and a sundry. The file's using static
 * directive brings the nested FeeTypes into scope.
 */
using Newtonsoft.Json;
using static SOLRITRA.PublicAPIModels.Setup.MasterRequirement;

namespace SOLRITRA.PublicAPIModels.Setup
{
    #region ResponseObject
    public class MasterRequirement : Common.ItemLite
    {
        public FeeTypes feeType { get; set; }

        /// <summary>
        /// The declared order gives PerPeriod the value 0 and PerPerson the value 1, so reordering
        /// the members changes their numeric values.
        /// </summary>
        public enum FeeTypes
        {
            PerPeriod,
            PerPerson
        }

        #region Other Info

        public string description { get; set; }

        public bool chargeDailyIncludeToDate { get; set; }

        public bool chargeRequiredDaily { get; set; }

        public string code { get; set; }

        public int groupingId { get; set; }

        public bool guestFacingRequirement { get; set; }

        public bool inactive { get; set; }

        public bool monitorRequirement { get; set; }

        public string note { get; set; }

        public int quantity { get; set; }

        public bool requiredDaily { get; set; }

        public bool showInHousekeepersReport { get; set; }

        public bool sameDayRequirement { get; set; }

        public int sundryId { get; set; }

        /// <summary>
        /// The flat unit price sits alongside useSundryAmount and the three per-age amounts below,
        /// so more than one price source is carried side by side.
        /// </summary>
        public decimal unitPrice { get; set; }

        public bool useSundryAmount { get; set; }

        /// <summary>
        /// Separate decimal amounts for adults, children and infants, matching the three age bands
        /// counted on QuoteRequest.
        /// </summary>
        public decimal perAdult { get; set; }

        public decimal perChild { get; set; }

        public decimal perInfant { get; set; }

        #endregion
    }
    #endregion
}
