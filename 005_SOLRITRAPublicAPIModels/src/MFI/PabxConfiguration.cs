/*
 * Shapes for phone call (PABX) billing. The configuration gives the call duration format, the
 * method, a GST divisor, the accounting date and the transaction method. A transaction request
 * carries a call's cost, dialled number, sundry id, duration and tax settings, together with a
 * PABXRecord that ties the line to an area, reservation, account and guest; the response returns a
 * transaction id. PABXDetail holds one processed call line, and the two small responses return a
 * bool or an id.
 */
using System;

namespace SOLRITRA.PublicAPIModels.MFI
{
    public class PABXConfiguration
    {
        public string callDurationFormat { get; set; }
        public PABXMethod pabxMethod { get; set; }    
        public decimal gstDivisor { get; set; }
        public DateTime accountingSystemDate { get; set; }
        public PABXTransactionMethod transactionMethod { get; set; }

    }

    /// <summary>
    /// PABX transaction request. Used for posting transactions
    /// </summary>
    public class PABXTransactionRequest
    {
        public decimal callCost { get; set; }
        public string dialledNumber { get; set; }
        public int sundryId { get; set; }
        /// <summary>
        /// A double here but an int in PABXDetail, so a fractional length such as 1.5 can be held
        /// only in the request.
        /// </summary>
        public double duration { get; set; }
        public decimal taxRate { get; set; }
        /// <summary>
        /// Read together with taxRate; both travel with each transaction request.
        /// </summary>
        public bool taxChargedSeparately { get; set; }
        public PABXRecord pabxRecord { get; set; }
        public bool saveCallDetailsAsComment { get; set; }

    }

    /// <summary>
    /// PABX transaction response
    /// </summary>
    public class PABXTransactionResponse
    {
        public int transactionId { get; set; }
    }

    /// <summary>
    /// PABX details
    /// </summary>
    public class PABXDetail
    {
        /// <summary>
        /// The call date and the call time are held in two separate DateTime fields rather than
        /// one.
        /// </summary>
        public DateTime callDate { get; set; }
        public DateTime callTime { get; set; }
        public decimal chargeForCall { get; set; }
        /// <summary>
        /// Spelled dialedNumber here and dialledNumber in PABXTransactionRequest, so the two names
        /// do not match when mapping between them.
        /// </summary>
        public string dialedNumber { get; set; }
        public int duration { get; set; }
        public string identificationCode { get; set; }
        public decimal pricePerPulse { get; set; }
        public DateTime processedDate { get; set; }
        public int transactionId { get; set; }
    }

    /// <summary>
    /// PABX Any Results Arrived Response
    /// </summary>
    public class PABXAnyResArrivedResponse
    {
        /// <summary>
        /// True or False Response that arrivals exist.
        /// </summary>
        public bool result { get; set; }
    }

    /// <summary>
    /// PABX detail
    /// </summary>
    public class PABXDetailResponse
    {
        /// <summary>
        /// id of pabx detail
        /// </summary>
        public int id { get; set; }
    }

    /// <summary>
    /// Used for getting and posting transactions
    /// </summary>
    public class PABXRecord
    {
        public int pabxId { get; set; }
        public string lineId { get; set; }
        public int areaId { get; set; }
        public string area { get; set; }
        public int reservationId { get; set; }
        public int accountId { get; set; }
        public decimal pricePerPulse { get; set; }
        public int guestId { get; set; }
        public int accountType { get; set; }
        public int transactionId { get; set; }
        public int taxTransactionId { get; set; }
        public int propertyId { get; set; }
        /// <summary>
        /// Uses the Status type from the Reservations models namespace, not a type declared among
        /// the PABX shapes.
        /// </summary>
        public SOLRITRA.PublicAPIModels.Reservations.Status reservationStatus { get; set; }
        public bool isAdmin { get; set; }
    }

}
