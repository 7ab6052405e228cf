using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// Contains an array of journal entries
    /// </summary>
    public class QuickbooksResponse
    {
        /// <summary>
        /// list of journal entries that have been processed
        /// </summary>
        public List<JournalEntry> journalEntries { get; set; }
    }
}
