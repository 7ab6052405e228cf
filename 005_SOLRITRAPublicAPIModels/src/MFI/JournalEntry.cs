using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// A header for a Journal Entry.
    /// </summary>
    public class JournalEntry
    {
        /// <summary>
        /// Journal date
        /// </summary>
        public DateTime journalDate { get; set; }
        /// <summary>
        /// Journal reference number
        /// </summary>
        public string referenceNumber { get; set; }
        /// <summary>
        /// Journal memo
        /// </summary>
        public string memo { get; set; }
        /// <summary>
        /// A collection of journal lines
        /// </summary>
        public List<JournalLine> journalLines { get; set; }
    }
}
