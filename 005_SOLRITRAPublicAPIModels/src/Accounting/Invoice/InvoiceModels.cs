/*
 * Request and summary types for invoices. InvoiceRequest selects by account, InvoiceEmailRequest
 * names invoices and recipient addresses, SearchRequest filters by id lists and created and
 * cancelled date ranges, and InvoiceBasic is the returned summary.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Accounting.Invoice
{

    public class InvoiceRequest
    {
        public int accountId { get; set; }
        public string accountType { get; set; }
    }

    public class InvoiceEmailRequest
    {
        public int id { get; set; }
        public List<int> ids { get; set; }
        public List<string> email { get; set; }
        public int accountId { get; set; }
        public string fromEmail { get; set; }
    }

    /// <summary>
    /// The dates here are not nullable, so omitted bounds arrive as DateTime.MinValue, unlike the
    /// nullable propertyId. This class shares its name with the base of the rate search requests
    /// but lives in its own namespace.
    /// </summary>
    public class SearchRequest
    {
        public int id { get; set; }
        public List<int> ids { get; set; }
        public List<int> accountIds { get; set; }
        public List<int> reservationIds { get; set; }
        public DateTime createdFrom { get; set; }
        public DateTime createdTo { get; set; }
        public DateTime cancelledFrom { get; set; }
        public DateTime cancelledTo { get; set; }
        public int? propertyId { get; set; }
    }

    public class InvoiceBasic
    {
        public int id { get; set; }
        public int accountId { get; set; }
        public string accountType { get; set; }
        public DateTime cancelledDate { get; set; }
        public int companyId { get; set; }
        public DateTime createdDate { get; set; }
        public decimal invoiceAmount { get; set; }
        public int propertyId { get; set; }
        public int reservationid { get; set; }
        public int guestId { get; set; }
    }
}
