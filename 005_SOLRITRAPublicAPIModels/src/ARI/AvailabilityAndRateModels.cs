/*
 * Plain data contracts for availability and rate grid queries. Each request class carries a
 * property or a category and rate selection plus a date window. Each response nests lists
 * downward: AvailabilityGridResponse holds categories, and each category holds one
 * AvailabilityDate per day. AvailabilityRateGridResponse likewise holds categories, then rates,
 * then a DayBreakdown per date. The classes hold no logic and set no defaults beyond the
 * language's, so an omitted list stays null and an omitted number is zero.
 */
using SOLRITRA.PublicAPIModels.Reports;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.ARI
{
    /// <summary>
    /// House is 0 and Full is 1, so a request that omits availabilityFilter reads as House.
    /// </summary>
    public enum AvailabilityFilter
    {
        House,
        Full
    }

    /// <summary>
    /// Values run implicitly from All = -1, so allotment is 0 and linkedRate is 10. oldData is
    /// pinned at 99, and additionalAdult restarts the count at 11, so additionalChild is 12 and
    /// lastRoomValueYieldAdjustment ends at 33. Inserting or reordering members shifts every
    /// implicit value after that point, which changes any restriction type stored or serialized as
    /// a number.
    /// </summary>
    public enum RestrictionType
    {
        All = -1,
        allotment,
        stopSell,
        minNightsStayOnArrival,
        minNightsStayThroughRes,
        overBooking,
        closeToArrival,
        rateAdjustment,
        rateOverride,
        hotSale,
        clearRateOverride,
        linkedRate,
        oldData = 99,
        additionalAdult = 11,
        additionalChild,
        overSellAllotment,
        closeToDeparture,
        closeRate,
        bar,
        promotion,
        clearStopSell,
        clearCloseToArrival,
        clearMinNightsOnArrival,
        clearMinNightsStayThroughRes,
        clearCloseToDeparture,
        clearCloseRate,
        clearPromotion,
        lastRoomValue,
        clearLastRoomValue,
        maxPropertyOversell,
        lastRoomValueDelta,
        lastRoomValueCeiling,
        lastRoomValueMaxSold,
        sellLimit,
        clearSellLimit,
        lastRoomValueYieldAdjustment
    }

    public class AvailabilityRateGridRequest
    {
        public int agentId { get; set; }
        public List<int> categoryIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public int propertyId { get; set; }
        public List<int> rateIds { get; set; }
        public int adults { get; set; }
        public int children { get; set; }
        public int infants { get; set; }
    }

    public class AvailabilityGridRequest
    {
        public int propertyId { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public Stats roomStatistics { get; set; }
        public AvailabilityFilter availabilityFilter { get; set; }
    }

    public class AvailabilityGridResponse
    {
        public List<AvailabilityCategory> categories { get; set; }
    }

    public class AvailabilityCategory
    {
        public int id { get; set; }
        public string name { get; set; }
        public List<AvailabilityDate> availability { get; set; }
    }

    public class AvailabilityDate
    {
        /// <summary>
        /// The attribute makes Newtonsoft use DateConverter for this date alone;
        /// DayBreakdown.theDate and the other DateTime properties here keep the serializer's
        /// ordinary handling.
        /// </summary>
        [JsonConverter(typeof(DateConverter))]
        public DateTime theDate { get; set; }
        public int count { get; set; }
    }

    public class FacilityRateGridResponse
    {
        public int timeIncrement { get; set; }
        public List<FacilityRate> facilities { get; set; }
    }

    public class FacilityRate
    {
        public int rateId { get; set; }
        public string rateName { get; set; }
        public int categoryId { get; set; }
        public string categoryName { get; set; }
        public List<FacilityArea> areas { get; set; }
    }

    public class FacilityArea
    {
        public int areaId { get; set; }
        public string areaName { get; set; }
        public List<FacilityAvailability> availability { get; set; }
    }

    public class FacilityAvailability
    {
        public bool available { get; set; }
        public decimal rate { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
    }

    public class AvailabilityRateGridResponse
    {
        public List<AvailabilityRateCategory> categories { get; set; }
    }

    public class AvailabilityRateCategory
    {
        public int categoryId { get; set; }
        public string name { get; set; }
        public List<AvailabilityRateRate> rates { get; set; }
    }

    public class AvailabilityRateRate
    {
        public int rateId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Nullable, unlike RateTable.personBase, so a rate row can report no person base at all.
        /// </summary>
        public int? personBase { get; set; }
        public List<DayBreakdown> dayBreakdown { get; set; }
    }

    public class DayBreakdown
    {
        public int availableAreas { get; set; }
        public bool closedOnArrival { get; set; }
        public bool closedOnDeparture { get; set; }
        /// <summary>
        /// Nullable, so a day can carry no rate rather than a zero rate; estimatedRate below is
        /// likewise nullable and can be left unknown instead of false.
        /// </summary>
        public decimal? dailyRate { get; set; }
        public bool? estimatedRate { get; set; }
        public DateTime theDate { get; set; }
        public int minStay { get; set; }
        public int minStayOnArrival { get; set; }
        public int maxStay { get; set; }
        public bool stopSell { get; set; }
    }

    public class AvailableAreaRequest
    {
        public List<int> categoryIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
    }

    public class AvailableAreaResponse
    {
        public int id { get; set; }
        public string name { get; set; }
        public int categoryId { get; set; }
        public int propertyId { get; set; }
    }
}
