namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// A line for a Journal entry
    /// </summary>
    public class JournalLine
    {
        /// <summary>
        /// Available line types for journal entry
        /// </summary>
        public enum LineTypes
        {
            /// <summary>
            /// Ordinal values, Debit 0 and Credit 1, are what Newtonsoft.Json writes by default.
            /// Reordering these members changes the wire contract.
            /// </summary>
            Debit,
            Credit
        };
        /// <summary>
        /// The line type of the Journal Line
        /// </summary>
        public JournalLine.LineTypes lineType { get; set; }
        /// <summary>
        /// The amounf for line entry in a journal
        /// </summary>
        public decimal amount { get; set; }
        /// <summary>
        /// Account Code the line entry will be applied to
        /// </summary>
        public string accountCode { get; set; }
        /// <summary>
        /// The Account Name the line entry will be applied to
        /// </summary>
        public string accountName { get; set; }
        /// <summary>
        /// Description for the journal entry line
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// Class Name to be associated with the journal entry line
        /// </summary>
        public string className { get; set; }
        /// <summary>
        /// Entity/Name Name to be associated with the journal line entry.
        /// </summary>
        public string entityName { get; set; }
    }
}
