/*
 * Data contracts for the rate side of the API: rate tables with per-weekday prices, per-person
 * additional charges, packages, rate periods, rate types, rate adjustments and restrictions.
 * Search and lookup requests select them by id lists and date ranges. The types relate only by
 * containment and inheritance: RateAdditionals holds one Additional per person class or rate
 * charge, and each Additional splits its prices into nightly, weekly and extended-stay parts.
 * Package points at a rate or table through nullable ids, and RateTypeFull extends RateTypeLite.
 * No type computes anything, so every rule about which parts apply is left to the code that reads
 * them.
 */
using SOLRITRA.PublicAPIModels.Common;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.ARI
{
    #region Enums

    /// <summary>
    /// Direct is 0 and OTA is 1, so an omitted rateStructure reads as Direct.
    /// </summary>
    public enum RateStructures
    {
        Direct,
        OTA
    }

    #endregion Enums

    #region RateTable

    /// <summary>
    /// Adds a three-state inactive filter to the inherited search fields, where null is distinct
    /// from an explicit false. The base SearchRequest is not the one declared in
    /// Accounting.Invoice, because this file does not import that namespace.
    /// </summary>
    public class RateTableSearchRequest : SearchRequest
    {
        public bool? Inactive { get; set; }
    }

    /// <summary>
    /// Unlike AvailabilityRateGridRequest, this selects by arrival and departure rather than
    /// dateFrom and dateTo and has no propertyId. An omitted includeEstimatedRates reads as false.
    /// </summary>
    public class RateGridRequest
    {
        public List<int> categoryIds { get; set; }
        public List<int> rateIds { get; set; }
        public int agentId { get; set; }
        public DateTime arrival { get; set; }
        public DateTime departure { get; set; }
        public int adults { get; set; }
        public int children { get; set; }
        public int infants { get; set; }
        public bool includeEstimatedRates { get; set; }
    }

    /// <summary>
    /// Holds one price per weekday rather than a date-indexed list; basedOn and format default to
    /// their first members, PerNight and Nightly, when omitted.
    /// </summary>
    public class RateTable
    {
        /// <summary>
        /// PerNight is 0, NightOfWeek 1 and NoOfNightsStay 2, all implicit, so reordering the
        /// members changes their stored numbers.
        /// </summary>
        public enum BasedOnTypes
        {
            PerNight,
            NightOfWeek,
            NoOfNightsStay
        }

        /// <summary>
        /// Nightly is 0, Daily 1, Hourly 2 and ExtendedStay 3.
        /// </summary>
        public enum FormatTypes
        {
            Nightly,
            Daily,
            Hourly,
            ExtendedStay
        }

        public int id { get; set; }
        public string description { get; set; }
        public BasedOnTypes basedOn { get; set; }
        public FormatTypes format { get; set; }
        public int cancellationPolicyId { get; set; }
        public bool inactive { get;set; }
        public decimal minimumChargePerPeriod { get; set; }
        /// <summary>
        /// A plain int here, while AvailabilityRateRate.personBase is nullable.
        /// </summary>
        public int personBase { get; set; }
        public decimal mondayRate { get; set; }
        public decimal tuesdayRate { get; set; }
        public decimal wednesdayRate { get; set; }
        public decimal thursdayRate { get; set; }
        public decimal fridayRate { get; set; }
        public decimal saturdayRate { get; set; }
        public decimal sundayRate { get; set; }

    }
    #endregion

    #region Additional

    /// <summary>
    /// Carries in one level the kinds of values that Additional splits across NightlyAdditional,
    /// WeeklyAdditional and LessThanXNights, but under other names. For example it uses extra
    /// rather than thereafter, glCodeId rather than glAccountCodeId, and includedInBase rather than
    /// includeInBase. JSON written for one type therefore does not fill the other's matching
    /// fields. It has no extended-stay amounts and adds repeatEvery7Nights.
    /// </summary>
    public class AdditionalsFlat
    {
        /// <summary>
        /// The @ prefix only lets the keyword serve as an identifier; the JSON member name is base.
        /// </summary>
        public int @base { get; set; }
        public bool includedInBase { get; set; }
        public int glCodeId { get; set; }
        public bool showOnAccount { get; set; }
        public int maxAllowed { get; set; }
        public int minAllowed { get; set; }
        public decimal first { get; set; }
        public decimal second { get; set; }
        public decimal third { get; set; }
        public decimal fourth { get; set; }
        public decimal extra { get; set; }
        public decimal weeklyCharge { get; set; }
        public decimal priceAfter7Nights { get; set; }
        public decimal ifLessThanXNightsAmount { get; set; }
        public bool repeatEvery7Nights { get; set; }
        public int lessThanXNights { get; set; }
    }

    /// <summary>
    /// Groups one Additional per person class and per numbered rate charge for a single table; any
    /// slot not supplied stays null.
    /// </summary>
    public class RateAdditionals
    {
        public int tableId { get; set; }
        public bool inactive { get; set; }
        public Additional adults { get;set; }
        public Additional children { get; set; }
        public Additional infants { get; set; }
        public Additional rateCharge1 { get; set; }
        public Additional rateCharge2 { get; set; }
        public Additional rateCharge3 { get; set; }
        public Additional rateCharge4 { get; set; }
        public Additional rateCharge5 { get; set; }
        public Additional rateCharge6 { get; set; }
        public Additional rateCharge7 { get; set; }
    }

    /// <summary>
    /// Shared settings for one person class or charge, with its prices held in three sub-objects,
    /// one per rate-table format. Nothing here says which of them applies or requires the others to
    /// be null.
    /// </summary>
    public class Additional
    {
        public int @base { get; set; }
        public int glAccountCodeId { get; set; }
        public bool includeInBase { get; set; }
        public int minimumNumberAllowed { get; set; }
        public int maximumNumberAllowed { get; set; }

        public NightlyAdditional nightly { get; set; }
        public WeeklyAdditional weekly { get; set; }
        public ExtendedAdditional extendedStay { get; set; }

        public bool showOnAccount { get; set; }
    }

    public class NightlyAdditional // For Nightly rate tables (per category/people)
    {
        public decimal first { get; set; }
        public decimal second { get; set; }
        public decimal third { get; set; }
        public decimal fourth { get; set; }
        public decimal thereafter { get; set; }
    }

    public class WeeklyAdditional // For Weekly rate tables (per category/people)
    {
        public decimal amount { get; set; }
        public decimal nightlyPriceAfter7th { get; set; }
        /// <summary>
        /// Null when no short-stay amount is given; nights and amount travel together here, whereas
        /// AdditionalsFlat stores them as two separate fields.
        /// </summary>
        public LessThanXNights ifLessThanXNights { get; set; } 
    }

    public class ExtendedAdditional // For Extended Rate Table tables (per category/people)
    {
        public decimal monthlyAmount { get; set; }
        public decimal nightlyAmount { get; set; }
        public decimal weeklyAmount { get; set; }
    }

    public class LessThanXNights
    {
        public int nights { get; set; }
        public decimal amount { get; set; }
    }

    #endregion

    #region Package

    /// <summary>
    /// Filters packages by rate ids and table ids on top of the same inherited search fields as
    /// RateTableSearchRequest.
    /// </summary>
    public class PackageSearchRequest : SearchRequest
    {
        public List<int> rateIds { get; set; }
        public List<int> tableIds { get; set; }
    }

    /// <summary>
    /// A charge attached to a rate or a rate table through the nullable rateId and tableId; the
    /// type does not require exactly one of them. Its amount comes from up to three optional
    /// sub-objects (percentageOfRate, perPeriodFee and perPersonFee), and nothing here decides
    /// which is used. applyCharge picks between Every and OnThe, and applyChargeOnTheDate and
    /// applyChargeOnTheDay hold the accompanying values.
    /// </summary>
    public class Package
    {
        public enum ApplyChargeTypes
        {
            Every,
            OnThe
        }

        /// <summary>
        /// Period takes 0, so Sunday is 1 and Saturday is 7. This is one step off System.DayOfWeek,
        /// where Sunday is 0, so casting between the two enums shifts every day by one.
        /// </summary>
        public enum PackageDayOfTheWeek
        {
            Period,
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday
        }

        /// <summary>
        /// Exclude is 0, so startingPeriod and endingPeriod read as Exclude when omitted.
        /// </summary>
        public enum IncludeState
        {
            Exclude,
            Include
        }

        public int id { get; set; }
        public int? rateId { get; set; }
        public int? tableId { get; set; }
        public ApplyChargeTypes applyCharge { get; set; }
        public int applyChargeOnTheDate { get; set; }
        public PackageDayOfTheWeek applyChargeOnTheDay { get; set; }
        public bool makePackageInclusive { get; set; }
        public PackagePercentOfRate percentageOfRate { get; set; }
        public PackagePerPeriodFee perPeriodFee { get; set; }
        public PackagePerPersonFee perPersonFee { get; set; }
        public bool postOnNextDay { get; set; }
        public bool postToExtrasAccount { get; set; }
        public bool showOnAccount { get; set; }
        public bool showOnHousekeepersReport { get; set; }
        public bool showOnToDoChart { get; set; }
        public int sundryId { get; set; }
        public IncludeState startingPeriod { get; set; }
        public IncludeState endingPeriod { get; set; }
    }

    public class PackagePercentOfRate
    {
        public decimal percentageOfRate { get; set; }
        /// <summary>
        /// Nullable bounds, so a package can give neither, one or both rate-range limits, while
        /// percentageOfRate is always a number.
        /// </summary>
        public decimal? useIfRateFrom { get; set; }
        public decimal? useIfRateTo { get; set; }
    }

    /// <summary>
    /// amount, quantity and unitPrice are independent fields; nothing in the type ties amount to
    /// quantity times unitPrice.
    /// </summary>
    public class PackagePerPeriodFee
    {
        public decimal amount { get; set; }
        public int quantity { get; set; }
        public decimal unitPrice { get; set; }
        public bool useAmountFromSundry { get; set; }
    }

    public class PackagePerPersonFee
    {
        public decimal additionalRateCharge1 { get; set; }
        public decimal additionalRateCharge2 { get; set; }
        public decimal additionalRateCharge3 { get; set; }
        public decimal additionalRateCharge4 { get; set; }
        public decimal additionalRateCharge5 { get; set; }
        public decimal adults { get; set; }
        public decimal children { get; set; }
        public decimal infants { get; set; }
        public decimal minimumChargePerPeriod { get; set; }
    }

    #endregion

    #region RatePeriod


    /// <summary>
    /// A dated rate season; nothing here checks that dateTo falls after dateFrom.
    /// </summary>
    public class RatePeriod
    {
        public int id { get; set; }
        public int cancellationPolicyId { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public string description { get; set; }
        public int minimumReservationPeriod { get; set; }
        public bool noDiscountAllowed { get; set; }
    }

    #endregion

    #region Rate

    /// <summary>
    /// Unsupplied lists stay null, and the DateTime bounds are not nullable, so an omitted date
    /// arrives as DateTime.MinValue and cannot be told apart from a supplied minimum date.
    /// </summary>
    public class RateLookupRequest
    {
        public List<int> categoryIds { get; set; }
        public List<int> areaIds { get; set; }
        public List<int> rateIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get;set; }
        public bool excludeAllYearRound { get; set; }
        public List<int> ratePeriodIds { get; set; }
        public List<int> rateTableIds { get; set; }
    }

    /// <summary>
    /// Each row ties an area, category, rate, rate period and table together and repeats the
    /// period's dates and description alongside the ids.
    /// </summary>
    public class RateLookup
    {
        public int areaId { get; set; }
        public int categoryId { get; set; }
        public int rateId { get; set; }
        public string rateName { get; set; }
        public int periodId { get; set; }
        public int propertyId { get; set; }
        public DateTime periodFrom { get; set; }
        public DateTime periodTo { get; set; }
        public int tableId { get; set; }
        public string periodDescription { get; set; }
    }

    public class RateBasic
    {
        public int rateId { get; set; }
        public string rateName { get; set; }
        public int propertyId { get; set; }
        public string propertyName { get; set; }
    }

    public class RateTypeLite
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Extends RateTypeLite's id and name with the full rate type settings, so a RateTypeFull can
    /// be passed wherever a RateTypeLite is expected.
    /// </summary>
    public class RateTypeFull : RateTypeLite
    {
        public int cancellationPolicyId { get; set; }
        public bool bestAvailableRate { get; set; }
        public int bookingSourceId { get; set; }
        public string code { get; set; }
        public bool contractedRate { get; set; }
        public int discountId { get; set; }
        public bool doNotUseAsPromoCode { get; set; }
        public bool doNotAllowBaseRateToBeOverridden { get; set; }
        public int glCodeId { get; set; }
        public int groupingId { get; set; }
        public bool inactive { get; set; }
        public string longDescription { get; set; }
        public int marketSegmentId { get; set; }
        public int subMarketSegmentId { get; set; }
        public int mealPlanId { get; set; } 
        public bool noDiscountAllowed { get; set; }
        public bool onlyAvailableToMembers { get; set; }
        public bool showAvailabilityAsTicksForIbe { get; set; }
        public bool startEachRatePeriodFromNightOneOnRateTable { get; set; }
        public string rateChargeDescription { get; set; }
        /// <summary>
        /// Reads as Direct when omitted.
        /// </summary>
        public RateStructures rateStructure { get; set; }
        public int linkedRateTypeId { get; set; }
        public int advancePurchaseNights { get; set; }
        public int lastMinuteNights { get; set; }
    }

    #endregion

    #region RateAdjustment

    /// <summary>
    /// One adjustment id with its per-category entries, each carrying its own date range and rate.
    /// </summary>
    public class RateAdjustment
    {
        public int id { get; set; }
        public List<RateAdjustmentCategory> categoryInfo { get; set; }
    }

    public class RateAdjustmentCategory
    {
        public int categoryId { get; set; }
        public decimal dailyRate { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        /// <summary>
        /// Nullable, so an entry can leave the minimum stay unset, while dailyRate and basePeople
        /// always carry a number.
        /// </summary>
        public int? minimumStay { get; set; }
        public int basePeople { get; set; }
    }

    #endregion

    #region "Restriction"

    /// <summary>
    /// restrictionTypes can hold All (-1) alongside specific kinds; includeInactive reads as false
    /// when omitted.
    /// </summary>
    public class RestrictionSearch
    {
        public List<int> agentIds { get; set; }
        public List<int> categoryIds { get; set; }
        public DateTime fromDate { get; set; }
        public DateTime toDate { get; set; }
        public bool includeInactive { get; set; }
        public List<int> rateIds { get; set; }
        public List<RestrictionType> restrictionTypes { get; set; }
    }

    public class Restriction
    {
        public int   id { get; set; }
        public int   categoryId { get; set; }
        public int   agentId { get; set; }
        public DateTime createdDate { get; set; }
        public DateTime modifiedDate { get; set; }
        public int   createdById { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo  { get; set; }
        public int   minimumOccupancyLevelInPercentage { get; set; }
        public int   rateId { get; set; }
        public bool  setPermanently { get; set; }
        public bool  guaranteed { get; set; }
        public int   numberHeld { get; set; }
        public int   release { get; set; }
        public decimal amount { get; set; }
        /// <summary>
        /// An omitted restrictionType reads as allotment (value 0), not All, because All is -1.
        /// </summary>
        public RestrictionType   restrictionType { get; set; }
    }

    #endregion
}
