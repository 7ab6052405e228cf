/*
 * Describes a contact person linked to a company: name, title, position, type, grouping and
 * relationship, address, several phone numbers and email, plus created and modified audit fields.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Contact
{
    public class ContactBasic
    {
        public int id { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string city { get; set; }
        /// <summary>
        /// Type, grouping and relationship each appear as text plus an id, and this class doesn't
        /// keep the pairs consistent, so set both.
        /// </summary>
        public string contactType { get; set; }
        public int contactTypeId { get; set; }
        /// <summary>
        /// Only the country id is held here, with no country name field beside it.
        /// </summary>
        public int countryId { get; set; }
        public string email { get; set; }
        public string fax { get; set; }
        public string given { get; set; }
        public string grouping { get; set; }
        public int groupingId { get; set; }
        public int companyId { get; set; }
        public string mobile { get; set; }
        public string pager { get; set; }
        public string phoneAH { get; set; }
        public string phoneBH { get; set; }
        public string position { get; set; }
        public string postCode { get; set; }
        public string referenceId { get; set; }
        public string relationship { get; set; }
        public int relationshipId { get; set; }
        public string state { get; set; }
        public string surname { get; set; }
        public string title { get; set; }
        /// <summary>
        /// The audit dates are non-nullable DateTime, so unset ones arrive as DateTime.MinValue and
        /// the user ids as 0.
        /// </summary>
        public DateTime createdDate { get; set; }
        public int createdById { get; set; }
        public DateTime modifiedDate { get; set; }
        public int modifiedById { get; set; }
    }
}
