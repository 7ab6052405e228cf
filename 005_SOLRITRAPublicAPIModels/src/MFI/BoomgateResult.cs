namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// Result from Boomgate 
    /// </summary>
    public class BoomgateResult
    {
        /// <summary>
        /// Only reports success or failure, with no reason text included.
        /// </summary>
        public bool success { get; set; }
    }
}
