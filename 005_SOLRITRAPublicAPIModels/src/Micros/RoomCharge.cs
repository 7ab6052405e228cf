/*
 * Describes a charge posted to an account. RoomCharge carries the check details, two decimal
 * totals and a list of RoomChargeBreakdown lines, and RoomChargeResponse reports success with a
 * message. Both totals are stored values, and nothing here computes them from the charges list.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Micros
{
    /// <summary>
    /// RoomCharge Request
    /// </summary>
    public class RoomCharge
    {
        public int accountId { get; set; }
        public string checkReference { get; set; }
        public string checkNumber { get; set; }    
        public string organizationName { get; set; }    
        public string locationReference { get; set; }
        public int revenueCenterReference { get; set; }
        public string microsDescription { get; set; }
        public decimal checkTotal { get; set; }    
        public decimal totalToCharge { get; set; }
        public List<RoomChargeBreakdown> charges { get; set; } 
    }

    public class RoomChargeResponse
    {
        public bool success { get; set; } 
        public string message { get; set; }
    }

    public class RoomChargeBreakdown
    {
        /// <summary>
        /// The explicit numbers keep each member's integer fixed even if the members are reordered.
        /// Because Normal is 0, a breakdown line whose chargeType is never set reads as Normal.
        /// </summary>
        public enum ChargeTypes
        {
            Normal = 0,
            Tip = 1,
            Discount = 2,
            OtherTender = 3
        }

        public int majorGroupId { get; set; }
        public string description { get; set; }
        public decimal amount { get; set; }
        public ChargeTypes chargeType { get; set; }
    }
}
