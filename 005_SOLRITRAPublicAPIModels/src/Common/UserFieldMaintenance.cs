/*
 * Sets up a user field: which entity it belongs to, its name, and the onCheckin and onSave flags.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class UserFieldMaintenance
    {
        /// <summary>
        /// Reservation is 0 and Guest is explicitly 2, so the value 1 maps to no named member.
        /// </summary>
        public enum EntityType
        {
            Reservation,
            Guest = 2
        }
        
        public EntityType entity { get; set; }
        public string name { get; set; }
        public bool onCheckin { get; set; }
        public bool onSave { get; set; }
    }
}
