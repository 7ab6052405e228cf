namespace SOLRITRA.PublicAPIModels.MessageCentre
{
    /// <summary>
    /// Notification
    /// </summary>
    public class NotificationBasic
    {
        /// <summary>
        /// Notification Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Property Id that the Notification relates to
        /// </summary>
        public int propertyId { get; set; }
        /// <summary>
        /// Subject of the Notification
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// Notification message
        /// </summary>
        public string message { get; set; }
    }
}
