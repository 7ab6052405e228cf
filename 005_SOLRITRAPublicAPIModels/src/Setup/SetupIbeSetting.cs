/*
 * Holds the settings models for the IBE and for properties. They cover which occupant and
 * additional-charge fields to show, online fees, primary and secondary currencies, policy texts,
 * and general booking settings. A PropertiesLite-to-PropertiesBasic chain also adds the accounting
 * date, code, client and time zone.
 */
using Newtonsoft.Json;
using System;

namespace SOLRITRA.PublicAPIModels.Setup
{
    #region ResponseObject
    /// <summary>
    /// Has seven additional-charge flags, one for each of the seven numbered additional counts on
    /// QuoteRequest.
    /// </summary>
    public class IbeAdditional
    {
        public bool showChildren { get; set; }

        public bool showInfants { get; set; }

        /// <summary>
        /// Age limits are strings here and in ibeSettings, so nothing numeric is enforced on them.
        /// </summary>
        public string maxChildAge { get; set; }

        public string maxInfantAge { get; set; }

        public bool showAdditionalCharge1 { get; set; }

        public bool showAdditionalCharge2 { get; set; }

        public bool showAdditionalCharge3 { get; set; }

        public bool showAdditionalCharge4 { get; set; }

        public bool showAdditionalCharge5 { get; set; }

        public bool showAdditionalCharge6 { get; set; }

        public bool showAdditionalCharge7 { get; set; }
    }

    /// <summary>
    /// The fee and the commission are decimals carried next to the sundry id they are tied to.
    /// </summary>
    public class IbeFee
    {
        public int sundryId { get; set; }

        public decimal onlineReservationFee { get; set; }

        public decimal creditCardCommission { get; set; }
    }

    /// <summary>
    /// The primary and secondary currencies each have the same four fields: id, symbol, name and
    /// description.
    /// </summary>
    public class PropertyCurrency
    {
        public int primaryCurrencyId { get; set; }

        public string primaryCurrencySymbol { get; set; }

        public string primaryCurrencyName { get; set; }

        public string primaryCurrencyDescription { get; set; }

        public int secondaryCurrencyId { get; set; }

        public string secondaryCurrencySymbol { get; set; }

        public string secondaryCurrencyName { get; set; }

        public string secondaryCurrencyDescription { get; set; }
    }

    public class PropertiesLite
    {
        public int id { get; set; }

        public string name { get; set; }

        public bool inactive { get; set; }
    }

    /// <summary>
    /// Adds the accounting date and the property's code, client, time zone and secondary-currency
    /// setting to the lite type.
    /// </summary>
    public class PropertiesBasic : PropertiesLite
    {
        public DateTime accountingDate { get; set; }

        public string code { get; set; }

        public int clientId { get; set; }

        public string timeZone { get; set; }

        /// <summary>
        /// Typed as a string, not a bool, unlike the other on/off fields in this file.
        /// </summary>
        public string useSecondaryCurrency { get; set; }
    }

    /// <summary>
    /// Every policy section is free text held as a string.
    /// </summary>
    public class ibePolicy
    {
        public string businessFacilities { get; set; }

        public string carParking { get; set; }

        public string description { get; set; }

        public string features { get; set; }

        public string petPolicy { get; set; }

        public string terms { get; set; }

        public string thingsToDo { get; set; }

        public string cancellationPolicy { get; set; }
    }

    public class ibeSettings
    {
        public bool allowGroupBookings { get; set; }

        public bool childrenAllowed { get; set; }

        public string currency { get; set; }

        public string currencySymbol { get; set; }
        /// <summary>
        /// Default arrival and departure are full DateTime values, while CategoryBasic holds its
        /// default times as TimeSpan.
        /// </summary>
        public DateTime defaultArrivalTime { get; set; }
        public DateTime defaultDepartTime { get; set; }

        public int gatewayId { get; set; }

        public string latitude { get; set; }

        public string longitude { get; set; }
        public string maxChildAge { get; set; }
        public string maxInfantAge { get; set; }

        public int minAgeRequiredToBook { get; set; }

        public bool petsAllowed { get; set; }

        public string redirectionURL { get; set; }

        public bool smokingAllowed { get; set; }

        /// <summary>
        /// A plain int next to allowGroupBookings, so the limit has a value even when group
        /// bookings are turned off.
        /// </summary>
        public int maxGroupBookings { get; set; }
        public string googleAnalyticsCode { get; set; }
    }
    #endregion
}
