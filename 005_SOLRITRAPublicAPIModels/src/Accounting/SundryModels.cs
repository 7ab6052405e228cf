/*
 * A sundry item record and its GST type enum; gstType reads as NotSet (value 0) when omitted.
 */
namespace SOLRITRA.PublicAPIModels.Accounting
{
    /// <summary>
    /// Values run NotSet 0, Rent 1, Free 2, Full 3 and Override 4, all implicit, so inserting a
    /// member renumbers those after it.
    /// </summary>
    public enum GSTTypes
    {
        NotSet,
        Rent,
        Free,
        Full,
        Override
    }

    public class SundryBasic
    {
        public int id { get; set; }
        public string name { get; set; }
        public decimal costPrice { get; set; }
        public string glCode { get; set; }
        public int glCodeId { get; set; }
        public string grouping { get; set; }
        public int groupingId { get; set; }
        public bool inactive { get; set; }
        public decimal secondCurrency { get; set; }
        public decimal unitPrice { get; set; }
        public bool unassigned { get; set; }
        public int thirdPartyClientId { get; set; }
        public GSTTypes gstType { get; set; }
        public bool creditNote { get; set; }
    }
}
