/*
 * Holds access records that tie a vehicle registration to an access number, a zone, an expiry date
 * and a status. The basic response adds zone text and created and modified dates. A
 * reservation-linked variant adds a reservation id. The save request carries only the fields a
 * caller supplies.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Setup.Boomgates
{
    #region Response Objects
    public class RegistrationAccessBasic
    {
        public int id { get; set; }

        public string accessNumber { get; set; }

        public string accessZone { get; set; }

        public int zoneId { get; set; }

        public DateTime expiryDate { get; set; }

        public string note { get; set; }

        public string regoNumber { get; set; }

        public string status { get; set; }

        public DateTime createdDate { get; set; }

        public DateTime modifiedDate { get; set; }
    }

    /// <summary>
    /// Has every field of RegistrationAccessBasic plus the id of the reservation the access record
    /// belongs to.
    /// </summary>
    public class RegistrationAccessResBasic : RegistrationAccessBasic
    {
        public int reservationId { get; set; }
    }
    #endregion

    #region Request Objects
    /// <summary>
    /// Takes only zoneId and not the accessZone text, and has no created or modified dates, so
    /// those appear only in the response types.
    /// </summary>
    public class RegistrationAccessSaveRequest
    {

        public int id { get; set; }

        public string accessNumber { get; set; }

        public int zoneId { get; set; }

        public DateTime expiryDate { get; set; }

        public string note { get; set; }

        public string regoNumber { get; set; }

        public string status { get; set; }
    }

    #endregion
}
