/*
 * Models requirements at three depths. RequirementLite adds amount, quantity and a daily flag to
 * ItemLite, and RequirementBasic extends that with pricing, sundry and reporting fields.
 * RequirementsByCategory groups the Lite form by category id, while RequirementsByArea groups the
 * Basic form by area id.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class RequirementsByCategory
    {
        public int categoryId { get; set; }
        public List<RequirementLite> requirements { get; set; }
    }
    
    public class RequirementsByArea
    {
        public int areaId { get; set; }
        public List<RequirementBasic> requirements { get; set; }
    }
    
    public class RequirementLite : ItemLite
    {
        public decimal amount { get; set; }
        public int quantity { get; set; }
        public bool requiredDaily { get; set; }
    }


    public class RequirementBasic : RequirementLite
    {
        /// <summary>
        /// PerPeriodFee is 0, so feeType holds PerPeriodFee when it is never set.
        /// </summary>
        public enum FeeTypes
        {
            PerPeriodFee,
            PerPersonFee
        }

        public bool chargeDailyIncludeToDate { get; set; }
        public bool chargeRequiredDaily { get; set; }
        public string code { get; set; }
        public int groupingId { get; set; }
        public bool monitorRequirement { get; set; }
        public string note { get; set; }
        public bool showInHousekeepersReport { get; set; }
        public int sundryId { get; set; }
        public decimal unitPrice { get; set; }
        public bool useSundryAmount { get; set; }
        public FeeTypes feeType { get; set; }
        /// <summary>
        /// These are separate decimals for adults, children and infants, next to the inherited
        /// amount and unitPrice, and nothing in this class combines them.
        /// </summary>
        public decimal adultAmount { get; set; }
        public decimal childAmount { get; set; }
        public decimal infantAmount { get; set; }
    }

    
}
