namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// How Calls should be handled and posted onto the account
    /// </summary>
    public enum PABXTransactionMethod
    {
        /// <summary>
        /// Total calls for the account while the guest was in the property will be posted as a
        /// single transaction on the guests checkout (if the guests is a current occupant then posting will occurr when they depart)
        /// </summary>
        AccummulateTotalCallsIntoOneTransaction,

        /// <summary>
        /// Calls will be accumulated by day and posted once a day via a batch job.
        /// </summary>
        AccummulateDailyCallsIntoOneTransaction,

        /// <summary>
        /// Calls will be created individually onto the account (Not recommended for any volume of calls
        /// </summary>
        CreateIndividualTransactionsPerCall,
    }
}
