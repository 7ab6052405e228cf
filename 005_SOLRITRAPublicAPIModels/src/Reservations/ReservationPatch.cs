/*
 * Partial update for one reservation. id is the only non-nullable member, and every other field is
 * a nullable value type or a string, so a field left unset arrives as null rather than as 0, false
 * or DateTime.MinValue. Most names match fields in ReservationBasic or ReservationFull.
 * secondDiscountId appears in neither of those models.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationPatch
    {
        /// <summary>
        /// Non-nullable, so it is always present and reads 0 when omitted; it names the reservation
        /// the patch applies to.
        /// </summary>
        public int id { get; set; }
        public int? areaId { get; set; }
        public DateTime? arrivalDate { get; set; }
        public int? categoryId { get; set; }
        public DateTime? departureDate { get; set; }
        public int? discountId { get; set; }
        public int? secondDiscountId { get; set; }
        public int? rateTypeId { get; set; }
        public int? adults { get; set; }
        public int? bookingSourceId { get; set; }
        public int? children { get; set; }
        public int? companyId { get; set; }
        public int? infants { get; set; }
        /// <summary>
        /// String fields are null when unset, in the same way as the nullable value fields.
        /// </summary>
        public string notes { get; set; }
        public string otaNotes { get; set; }
        public int? travelAgentId { get; set; }
        public string voucherId { get; set; }
        public int? boatId { get; set; }
        public int? bookerContactId { get; set; }
        public int? businessLostId { get; set; }
        public int? businessSegmentId { get; set; }
        public int? cancellationPolicyId { get; set; }
        public int? contactId { get; set; }
        public int? destinationCodeId { get; set; }
        public string eta { get; set; }
        /// <summary>
        /// bool? has three states: true, false, or null when no value was supplied.
        /// </summary>
        public bool? longTerm { get; set; }
        public int? marketSegmentId { get; set; }
        public int? mealPlanId { get; set; }
        public int? occupantId { get; set; }
        public int? originId { get; set; }
        public int? paymentModeId { get; set; }
        public int? resTypeId { get; set; }
        public int? subMarketSegmentId { get; set; }
        public int? subResTypeId { get; set; }
        public string userDefined1 { get; set; }
        public string userDefined2 { get; set; }
        public string userDefined3 { get; set; }
        public string userDefined4 { get; set; }
        public string userDefined5 { get; set; }
        public string userDefined6 { get; set; }
        public string userDefined7 { get; set; }
        public string userDefined8 { get; set; }
        public string userDefined9 { get; set; }
        public string userDefined10 { get; set; }
        public bool? userDefined11 { get; set; }
        public bool? userDefined12 { get; set; }
        public bool? userDefined13 { get; set; }
        /// <summary>
        /// Slots 14 and 15 are DateTime? here but DateTime in ReservationBasic, so an omitted date
        /// is null in a patch rather than DateTime.MinValue.
        /// </summary>
        public DateTime? userDefined14 { get; set; }
        public DateTime? userDefined15 { get; set; }
        public int? wholesalerId { get; set; }
        public string eventName { get; set; }
        public DateTime? eventFinish { get; set; }
        public DateTime? eventStart { get; set; }
        public int? coordinator1Id { get; set; }
        public int? coordinator2Id { get; set; }
        /// <summary>
        /// Each deposit amount sits next to its own nullable date, so the amount and the date can
        /// be set independently.
        /// </summary>
        public decimal? deposit { get; set; }
        public DateTime? depositDate { get; set; }
        public decimal? secondDeposit { get; set; }
        public DateTime? secondDepositDate { get; set; }
        public int? additional1 { get; set; }
        public int? additional2 { get; set; }
        public int? additional3 { get; set; }
        public int? additional4 { get; set; }
        public int? additional5 { get; set; }
        public int? additional6 { get; set; }
        public int? additional7 { get; set; }
        public bool? fixedRes { get; set; }
        public int? fixedResReasonId { get; set; }
        /// <summary>
        /// Same nullable decimal type as baseRateOverride in ReservationBasic, so null carries the
        /// same "no override value" shape in both models.
        /// </summary>
        public decimal? baseRateOverride { get; set; }
        public decimal? preAuthAmount { get; set; }
        public string preAuthCode { get; set; }
        public DateTime? preAuthExpDate { get; set; }
    }
}
