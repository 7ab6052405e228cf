/*
 * Returns transaction data as three separate lists: TransactionDetail receipt rows, ItemDetail
 * item rows and PaymentDetail payment rows. The lists hold no references to each other. Each type
 * carries receiptNumber, receiptDate and businessDate, which a reader can use to match items and
 * payments to a receipt. Every list stays null unless filled.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.Pathfinder
{
    /// <summary>
    /// Response from Pathfinder Report (ie transaction data)
    /// </summary>
    public class Response
    {
        public List<TransactionDetail> transactions { get; set; }
        public List<ItemDetail> items { get; set; }
        public List<PaymentDetail> payments { get; set; }
    }

    public class TransactionDetail
    {
        public string locationCode { get; set; }
        public string terminalId { get; set; }
        public int shiftNumber { get; set; }
        public int receiptNumber { get; set; }
        public DateTime receiptDate { get; set; }
        public DateTime businessDate { get; set; }
        public decimal invoiceAmount { get; set; }
        public decimal taxAmount { get; set; }
        public decimal discountAmount { get; set; }
        public string currency { get; set; }
        public decimal currencyExchangeRate { get; set; }
        public string status { get; set; }
    }

    public class ItemDetail
    {
        public string status { get; set; }
        public decimal currencyExchangeRate { get; set; }
        public string currency { get; set; }
        public decimal discountAmount { get; set; }
        public decimal netAmount { get; set; }
        public string taxType { get; set; }
        public decimal tax { get; set; }
        public string category { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// quantity is float while price and the other amounts are decimal. C# has no implicit
        /// conversion between float and decimal, so multiplying quantity by price needs an explicit
        /// cast, and a fractional float quantity is held only approximately.
        /// </summary>
        public float quantity { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public int receiptNumber { get; set; }
        public DateTime businessDate { get; set; }
        public DateTime receiptDate { get; set; }
    }

    public class PaymentDetail
    {
        public DateTime receiptDate { get; set; }
        public DateTime businessDate { get; set; }
        public int receiptNumber { get; set; }
        public string paymentName { get; set; }
        /// <summary>
        /// PaymentDetail carries two currency and rate pairs, stored independently: currencyCode
        /// with exchangeRate, and currency with currencyExchangeRate.
        /// </summary>
        public string currencyCode { get; set; }
        public decimal exchangeRate { get; set; }
        public decimal tenderAmount { get; set; }
        public string currency { get; set; }
        public decimal currencyExchangeRate { get; set; }
        public string status { get; set; }
    }
}
