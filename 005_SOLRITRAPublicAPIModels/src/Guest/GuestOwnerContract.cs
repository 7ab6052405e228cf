/*
 * Groups a guest's ownership contracts. The collection holds the guest id and a list of
 * OwnerAreaContract entries, and each entry ties an account, area and category to a contract
 * number, an owned-from and owned-to range and a share.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Guest
{
    public class OwnerAreaContractCollection
    {
        public int guestId { get; set; }
        public List<OwnerAreaContract> contracts { get; set; }
    }

    public class OwnerAreaContract
    {
        public int accountId { get; set; }
        public int areaId { get; set; }
        public int categoryId { get; set; }
        public int contractNumber { get; set; }
        public string contractType { get; set; }
        public int dwellingSalesNumber { get; set; }
        public DateTime ownedFromDate { get; set; }
        public DateTime ownedToDate { get; set; }
        /// <summary>
        /// Whole-number percentage, so a share such as 12.5 cannot be held.
        /// </summary>
        public int percentageShare { get; set; }
        public int propertyId { get; set; }
    }
}
