/*
 * Holds user models. They cover a user record with contact, login and printing settings, a
 * security profile type, a user search request, the link between a user and a security profile
 * limited by category and property, a security search request, and an audit record of field
 * changes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Setup.UsersAndSecurity
{
    #region Response Objects
    /// <summary>
    /// Personal names are split into given and surname, and there are separate after-hours
    /// (phoneAH) and business-hours (phoneBH) numbers.
    /// </summary>
    public class User
    {
        public int departmentId { get; set; }

        public string docuSignUsername { get; set; }

        public string email { get; set; }

        public string given { get; set; }

        public int id { get; set; }

        public bool inactive { get; set; }

        public bool limitedUser { get; set; }

        public string mobile { get; set; }

        public string preferredLanguage { get; set; }

        public string phoneAH { get; set; }

        public string phoneBH { get; set; }

        public int positionId { get; set; }

        public int printProfileId { get; set; }

        public string ssoFederationId { get; set; }

        public string startupLandingPage { get; set; }

        public string surname { get; set; }

        public string title { get; set; }

        public string userName { get; set; }

        public bool useSmartPrinting { get; set; }

        public string userType { get; set; }
    }

    /// <summary>
    /// Adds nothing to Common.ItemLite and gives security profiles their own type.
    /// </summary>
    public class SecurityProfile : Common.ItemLite
    {

    }
    #endregion 

    #region Request Objects
    /// <summary>
    /// Each filter is a list that is null when omitted. phones is one list, not split into the two
    /// phone fields on User.
    /// </summary>
    public class UserSearch
    {
        public List<int> ids { get; set; }

        public List<int> departmentIds { get; set; }

        public List<string> emails { get; set; }

        public List<string> phones { get; set; }

        public List<string> givens { get; set; }

        public List<string> surnames { get; set; }

        public List<string> usernames { get; set; }

        public List<int> securityProfileIds { get; set; }

        /// <summary>
        /// Nullable, unlike idFrom and idTo on AreaSearchRequest, so an omitted bound is null
        /// rather than 0.
        /// </summary>
        public int? idFrom { get; set; }

        public int? idTo { get; set; }
    }

    /// <summary>
    /// The inherited id and name identify the profile. userId says which user holds it, and the two
    /// lists limit it to certain categories and properties.
    /// </summary>
    public class UserSecurityProfile : Common.ItemLite
    {
        public int userId { get; set; }

        public List<int> categoryIds { get; set; }

        public List<int> propertyIds { get; set; }
    }


    public class UserSecuritySearchRequest
    {
        public List<int> ids { get; set; }

        public List<int> propertyIds { get; set; }

        /// <summary>
        /// A single non-nullable user id, so an omitted value is 0, while ids and propertyIds are
        /// lists.
        /// </summary>
        public int userId { get; set; }
    }

    /// <summary>
    /// Each record logs one changed field, with its old and new values held as strings no matter
    /// what type the field has.
    /// </summary>
    public class UserAuditTrail
    {
        public DateTime createdDate { get; set; }

        public string fieldModified { get; set; }

        public string newValue { get; set; }

        public string oldValue { get; set; }

        public int userId { get; set; }
    }
    #endregion Request Objects
}
