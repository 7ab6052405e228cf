/*
 * The widest reservation model, building on ReservationBasic and ReservationLite. It adds who
 * created, modified, confirmed or cancelled the reservation and when. It also adds guest and
 * contact links, event details, external and OTA references, pre-authorisation data, deposits,
 * property and type ids, and seven additional int slots.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationFull : ReservationBasic
    {
        public int activityId { get; set; }
        public string areaName { get; set; }
        public string billing { get; set; }
        public int boatId { get; set; }
        public int bookerContactId { get; set; }
        public int businessLostId { get; set; }
        public int businessSegmentId { get; set; }
        public int cancellationPolicyId { get; set; }
        public int cancelledById { get; set; }
        public string cardNumber { get; set; }
        public string categoryName { get; set; }
        public int contactId { get; set; }
        public int confirmedById { get; set; }
        /// <summary>
        /// Audit dates such as confirmedDate, createdDate and modifiedDate are non-nullable, so a
        /// missing one reads as DateTime.MinValue.
        /// </summary>
        public DateTime confirmedDate { get; set; }
        public int coordinator1Id { get; set; }
        public int coordinator2Id { get; set; }
        public DateTime createdDate { get; set; }
        public int createdById { get; set; }
        public int destinationCodeId { get; set; }
        public string eta { get; set; }
        public string eventName { get; set; }
        public DateTime eventFinish { get; set; }
        public DateTime eventStart { get; set; }
        public string attendees { get; set; }
        public string externalCancelId { get; set; }
        public string externalResId { get; set; }
        /// <summary>
        /// Bool flags here default to false when unset, so a missing flag looks the same as a
        /// cleared one.
        /// </summary>
        public bool fixedRes { get; set; }
        public int fixedResReasonId { get; set; }
        public bool groupHeader { get; set; }
        /// <summary>
        /// Guest names sit here as strings beside the guestId inherited from ReservationLite.
        /// </summary>
        public string guestGiven { get; set; }
        public string guestSurname { get; set; }
        public bool longTerm { get; set; }
        public DateTime modifiedDate { get; set; }
        public int modifiedById { get; set; }
        public int mealPlanId { get; set; }
        public int occupantId { get; set; }
        public int originId { get; set; }
        public string otaRef1 { get; set; }
        public string otaRef2 { get; set; }
        public string otaRef3 { get; set; }
        public int paymentModeId { get; set; }
        public bool posOnGroupMaster { get; set; }
        public decimal preAuthAmount { get; set; }
        public string preAuthCode { get; set; }
        public DateTime preAuthExpDate { get; set; }
        public int propertyId { get; set; }
        public bool rateOnGroup { get; set; }
        /// <summary>
        /// Typed as ReservationType, separate from the string status inherited from ReservationLite
        /// and from the resTypeId and subResTypeId ids.
        /// </summary>
        public ReservationType reservationType { get; set; }
        public int splitResId { get; set; }
        public int subResTypeId { get; set; }
        public string travelAgentName { get; set; }
        public decimal chargeToRoomLimit { get; set; }
        /// <summary>
        /// deposit and secondDeposit each pair with a non-nullable date, while ReservationPatch
        /// holds the same four values as nullable types.
        /// </summary>
        public decimal deposit { get; set; }
        public DateTime depositDate { get; set; }
        public decimal secondDeposit { get; set; }
        public DateTime secondDepositDate { get; set; }
        /// <summary>
        /// additional1 to additional7 are plain ints with no further meaning given in this model,
        /// and ReservationPatch has nullable counterparts.
        /// </summary>
        public int additional1 { get; set; }
        public int additional2 { get; set; }
        public int additional3 { get; set; }
        public int additional4 { get; set; }
        public int additional5 { get; set; }
        public int additional6 { get; set; }
        public int additional7 { get; set; }
    }
}
