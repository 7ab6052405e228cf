/*
 * Guest data shapes at rising levels of detail, plus a patch shape and a search filter. GuestLite
 * holds the id, the names and an optional reservation link. GuestBasic inherits it and adds
 * address, contact, opt-out flags and sixteen user-defined slots. GuestFull inherits both and adds
 * identification, visa, loyalty, account and dwelling fields. GuestPatch stands apart from that
 * chain and repeats many of the same names with value types made nullable, so a field left out can
 * be told apart from a zero, a false or a default date. SearchGuestRequest gathers filters whose
 * lists, strings and nullable bounds may all be left unset.
 */
using SOLRITRA.PublicAPIModels.Common;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Guest
{
    /// <summary>
    /// Smallest guest shape. reservationId is int?, so a guest with no reservation attached carries
    /// null rather than 0.
    /// </summary>
    public class GuestLite
    {
        public int id { get; set; }
        public string guestGiven { get; set; }
        public string guestSurname { get; set; }
        public int? reservationId { get; set; }
    }

    /// <summary>
    /// Adds contact and preference fields on top of GuestLite. Its value-type fields are
    /// non-nullable, so when one is not set an id reads 0, a flag reads false and a date reads
    /// DateTime.MinValue. A reader cannot tell such a default from a real value.
    /// </summary>
    public class GuestBasic : GuestLite
    {        
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string addressLine3 { get; set; }
        /// <summary>
        /// Non-nullable, so an unknown birthday reads back as DateTime.MinValue rather than null;
        /// GuestPatch uses DateTime? for the same field.
        /// </summary>
        public DateTime birthday { get; set; }
        public int companyId { get; set; }
        public int countryId { get; set; }       
        /// <summary>
        /// Three independent opt-out flags, each defaulting to false when not set.
        /// </summary>
        public bool edmFilter1OptOut { get; set; }
        public bool edmFilter2OptOut { get; set; }
        public bool edmFilter3OptOut { get; set; }
        public string email { get; set; }
        public string email2 { get; set; }
        public bool emailOptOut { get; set; }          
        public int languageSpokenId { get; set; }             
        public bool marketingOptOut { get; set; }
        public string mobile { get; set; }
        public int nationalityId { get; set; }
        public string notes { get; set; }      
        public bool phoneOptOut { get; set; }
        public string phoneAH { get; set; }
        public string postCode { get; set; }
        /// <summary>
        /// The only flag in this group phrased as an opt-in, so false here means not opted in,
        /// while false on the neighbouring flags means not opted out.
        /// </summary>
        public bool privacyOptIn { get; set; }
        public bool smsOptOut { get; set; }
        public string passportId { get; set; }
        public int propertyId { get; set; }
        public string state { get; set; }
        public string town { get; set; }
        public string title { get; set; }
        /// <summary>
        /// The sixteen user-defined slots are typed by position: 1 to 12 are strings, 13 and 14 are
        /// bools, and 15 and 16 are dates. GuestPatch keeps the same split with nullable types.
        /// </summary>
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
        public string userDefined11 { get; set; }
        public string userDefined12 { get; set; }
        public bool userDefined13 { get; set; }
        public bool userDefined14 { get; set; }
        /// <summary>
        /// Plain DateTime, so an unused slot reads DateTime.MinValue.
        /// </summary>
        public DateTime userDefined15 { get; set; }
        public DateTime userDefined16 { get; set; }        
    }

    /// <summary>
    /// Widest guest shape; it inherits every GuestBasic and GuestLite field, so one instance
    /// carries all three levels. Like GuestBasic, its value types default to 0, false or
    /// DateTime.MinValue when absent.
    /// </summary>
    public class GuestFull : GuestBasic
    {
        // CONTACT
        public string abn { get; set; }
        public DateTime agreementDate { get; set; }
        public DateTime auxDocumentDate { get; set; }
        public int bookingSourceId { get; set; }
        public bool blackList { get; set; }
        public int businessSegmentId { get; set; }               
        public bool ccConsent { get; set; }
        public int cityMasterId { get; set; }        
        public int countryOfBirthId { get; set; }
        public int countryOfIdId { get; set; }        
        /// <summary>
        /// Creation and change stamps; GuestPatch has no fields with these names.
        /// </summary>
        public DateTime createdDate { get; set; }
        public int createdById { get; set; }
        public string externalRefId { get; set; }
        public string fax { get; set; }
        public string gender { get; set; }        
        public int guestAccountId { get; set; }
        public string groupName { get; set; }
        public bool gstFree { get; set; }
        public int guestTypeId { get; set; }
        public int guestStatusId { get; set; }        
        public int identificationTypeId { get; set; }
        public int landingPortId { get; set; }        
        public int lastAreaId { get; set; }
        public int lastRateTypeId { get; set; }
        /// <summary>
        /// Text held alongside the inherited numeric languageSpokenId; nothing in these types keeps
        /// the two consistent.
        /// </summary>
        public string languageSpoken { get; set; }
        public DateTime lastVisitDate { get; set; }
        public DateTime licenceExpiryDate { get; set; }
        public DateTime licenceIssuedDate { get; set; }
        public string licenceNumber { get; set; }
        public bool longTerm { get; set; }        
        public string membershipNumber { get; set; }
        public DateTime modifiedDate { get; set; }
        public int modifiedById { get; set; }
        public int numberOfVisits { get; set; }
        public string otherName { get; set; }     
        public string phoneBH { get; set; }
        public string placeOfIssue { get; set; }
        public string position { get; set; }
        public int preferredPrintingLanguageId { get; set; }
        public int preferredAreaId { get; set; }
        public int preferredAreaGroupid { get; set; }
        public string preference { get; set; }        
        public string propertyName { get; set; }
        public bool retailer { get; set; }
        /// <summary>
        /// The four rv fields and towingId have counterparts by name in DwellingUpdate (lengthId,
        /// slideId, typeId, year, towingId); GuestPatch has none of them.
        /// </summary>
        public int rvLengthId { get; set; }
        public int rvSlideId { get; set; }
        public int rvTypeId { get; set; }
        public int rvYear { get; set; }
        public int salesPrioritiesId { get; set; }
        public int subTitleId { get; set; }
        public int tagId { get; set; }
        /// <summary>
        /// Held as a decimal, so money sums keep exact cents.
        /// </summary>
        public decimal totalIncome { get; set; }
        public int towingId { get; set; }
        public int turnAwayId { get; set; }
        public int resTypeId { get; set; }
        public int subResTypeId { get; set; }
        public int vipCodesId { get; set; }
        public int visitPurposeId { get; set; }
        public string webAddress { get; set; }

        /// <summary>
        /// From here on come identity document, visa, arrival, registration and loyalty details,
        /// all plain values with the same defaults as above.
        /// </summary>
        public DateTime idIssueDate { get; set; }
        public DateTime passportExpiry { get; set; }        
        public string visaIssuedPlace { get; set; }
        public DateTime countryArrivalDate { get; set; }
        public string arrivedFrom { get; set; }
        public string proceedingTo { get; set; }
        public bool employedInCountry { get; set; }
        public bool registeredInCountry { get; set; }
        public string registrationOffice { get; set; }
        public string registrationNumber { get; set; }
        public DateTime registrationDate { get; set; }
        public string registrationAddress { get; set; }
        public string loyaltyLevel { get; set; }
        public int loyaltyMembershipTypeId { get; set; }
        public string loyaltyNumber { get; set; }
        public DateTime visaExpiry { get; set; }
        public DateTime visaIssued { get; set; }
        public string visaNumber { get; set; }
        public int frequentFlyerMembershipTypeId { get; set; }
    }

    /// <summary>
    /// Does not inherit from GuestLite or GuestBasic; it repeats their names so a patch body lines
    /// up with them field for field. Every value-type field except id is wrapped in Nullable, and
    /// strings are already nullable, so null can stand for not supplied. id is a plain int and
    /// defaults to 0 when not given.
    /// </summary>
    public class GuestPatch
    {
       // Note: Only add the properties you want to patch otherwise they will be initialised to defaults if present but NULL

        public int id { get; set; }
        public string guestGiven { get; set; }
        public string guestSurname { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string addressLine3 { get; set; }
        /// <summary>
        /// A null birthday here can be told apart from a sent date, unlike GuestBasic.birthday,
        /// where an absent date reads DateTime.MinValue.
        /// </summary>
        public System.Nullable<DateTime> birthday { get; set; }
        public System.Nullable<int> companyId { get; set; }
        public System.Nullable<int> countryId { get; set; }
        public System.Nullable<bool> edmFilter1OptOut { get; set; }
        public System.Nullable<bool> edmFilter2OptOut { get; set; }
        public System.Nullable<bool> edmFilter3OptOut { get; set; }
        public string email { get; set; }
        public string email2 { get; set; }
        public System.Nullable<bool> emailOptOut { get; set; }
        public System.Nullable<int> languageSpokenId { get; set; }
        public System.Nullable<bool> marketingOptOut { get; set; }
        public string mobile { get; set; }
        public System.Nullable<int> nationalityId { get; set; }
        public string notes { get; set; }
        public System.Nullable<bool> phoneOptOut { get; set; }
        public string phoneAH { get; set; }
        public string postCode { get; set; }
        public System.Nullable<bool> smsOptOut { get; set; }
        public string passportId { get; set; }
        public System.Nullable<int> propertyId { get; set; }
        public string state { get; set; }
        public string town { get; set; }
        public string title { get; set; }
        /// <summary>
        /// Same slot typing as GuestBasic: strings for 1 to 12, then bool? for 13 and 14 and
        /// DateTime? for 15 and 16.
        /// </summary>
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
        public string userDefined11 { get; set; }
        public string userDefined12 { get; set; }
        public System.Nullable<bool> userDefined13 { get; set; }
        public System.Nullable<bool> userDefined14 { get; set; }
        public System.Nullable<System.DateTime> userDefined15 { get; set; }
        public System.Nullable<System.DateTime> userDefined16 { get; set; }

        /// <summary>
        /// The remaining fields take GuestFull's names. Some GuestFull fields, such as the created
        /// and modified stamps, totalIncome and numberOfVisits, have no counterpart here.
        /// </summary>
        public string abn { get; set; }
        public System.Nullable<DateTime> agreementDate { get; set; }
        public System.Nullable<DateTime> auxDocumentDate { get; set; }
        public System.Nullable<int> bookingSourceId { get; set; }
        public System.Nullable<bool> blackList { get; set; }
        public System.Nullable<int> businessSegmentId { get; set; }
        public System.Nullable<bool> ccConsent { get; set; }
        public System.Nullable<int> cityMasterId { get; set; }
        public System.Nullable<int> countryOfBirthId { get; set; }
        public System.Nullable<int> countryOfIdId { get; set; }
        public string fax { get; set; }
        public string gender { get; set; }
        public string groupName { get; set; }
        public System.Nullable<bool> gstFree { get; set; }
        public System.Nullable<int> guestStatusId { get; set; }
        public System.Nullable<int> identificationTypeId { get; set; }
        public System.Nullable<int> landingPortId { get; set; }
        public string languageSpoken { get; set; }
        public System.Nullable<DateTime> licenceExpiryDate { get; set; }
        public System.Nullable<DateTime> licenceIssuedDate { get; set; }
        public string licenceNumber { get; set; }
        public System.Nullable<bool> longTerm { get; set; }
        public string membershipNumber { get; set; }
        public string otherName { get; set; }
        public string phoneBH { get; set; }
        public string placeOfIssue { get; set; }
        public string position { get; set; }
        public System.Nullable<int> preferredPrintingLanguageId { get; set; }
        public System.Nullable<int> preferredAreaId { get; set; }
        public System.Nullable<int> preferredAreaGroupid { get; set; }
        public string preference { get; set; }
        public System.Nullable<int> salesPrioritiesId { get; set; }
        public System.Nullable<int> subTitleId { get; set; }
        public System.Nullable<int> tagId { get; set; }
        public System.Nullable<int> turnAwayId { get; set; }
        public System.Nullable<int> resTypeId { get; set; }
        public System.Nullable<int> subResTypeId { get; set; }
        public System.Nullable<int> vipCodesId { get; set; }
        public System.Nullable<int> visitPurposeId { get; set; }
        public string webAddress { get; set; }
        public System.Nullable<System.DateTime> idIssueDate { get; set; }
        public System.Nullable<System.DateTime> passportExpiry { get; set; }
        public string visaIssuedPlace { get; set; }
        public System.Nullable<System.DateTime> countryArrivalDate { get; set; }
        public string arrivedFrom { get; set; }
        public string proceedingTo { get; set; }
        public System.Nullable<bool> employedInCountry { get; set; }
        public System.Nullable<bool> registeredInCountry { get; set; }
        public string registrationNumber { get; set; }
        public string registrationOffice { get; set; }
        public System.Nullable<System.DateTime> registrationDate { get; set; }
        public string registrationAddress { get; set; }
        public string loyaltyLevel { get; set; }
        public System.Nullable<int> loyaltyMembershipTypeId { get; set; }
        public string loyaltyNumber { get; set; }
        public System.Nullable<System.DateTime> visaExpiry { get; set; }
        public System.Nullable<System.DateTime> visaIssued { get; set; }
        public string visaNumber { get; set; }
        public System.Nullable<int> frequentFlyerMembershipTypeId { get; set; }
    }


    /// <summary>
    /// Search for guest/s request
    /// </summary>
    public class SearchGuestRequest
    {
        /// <summary>
        /// An explicit id list and an idFrom/idTo range can both be set; nothing in this type makes
        /// them exclusive.
        /// </summary>
        public List<int> ids { get; set; }
        /// <summary>
        /// Nullable bound: null means this bound was not given.
        /// </summary>
        public int? idFrom { get; set; }
        public int? idTo { get; set; }
        public List<int> accountIds { get; set; }
        public string clientType { get; set; }
        /// <summary>
        /// Nullable creation-date bounds, named createdfrom and createdTo.
        /// </summary>
        public DateTime? createdfrom { get; set; }
        public DateTime? createdTo { get; set; }
        public string given { get; set; }
        public string membershipNumber { get; set; }
        public string mobile { get; set; }
        public DateTime? modifiedFrom { get; set; }
        public DateTime? modifiedTo { get; set; }
        public List<int> propertyIds { get; set; }
        public List<int> reservationIds { get; set; }
        public string surname { get; set; }
        /// <summary>
        /// Separate from surname, so an exact-name filter and a prefix filter can both be sent.
        /// </summary>
        public string surnameStartsWith { get; set; }
        /// <summary>
        /// Paired with userDefinedFieldValue. Both are strings, so a slot number such as 13, and a
        /// value meant for a bool or date slot, travel as text.
        /// </summary>
        public string userDefinedFieldNumber { get; set; }
        public string userDefinedFieldValue { get; set; }
        /// <summary>
        /// Plain bool, so it is false unless set.
        /// </summary>
        public bool includeReservationIds { get; set; }
        public string email { get; set; }
        public string loyaltyNumber { get; set; }
    }
}
