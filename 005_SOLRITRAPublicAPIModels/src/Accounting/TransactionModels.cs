/*
 * Transaction contracts. TransactionBasic holds the fields common to a posting,
 * TransactionCreateBasic extends it with payment and currency inputs for creating one, and
 * TransactionFull extends it with the ledger, tax and audit fields returned afterwards. Separate
 * requests cover voids, receipt reversals, transfers and searches. TransferTransCreateBasic does
 * not derive from TransactionBasic, so it inherits no members from it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Accounting
{ 
    /// <summary>
    /// Unlike TransactionVoidRequest, a reversal also names the account the receipt belongs to.
    /// </summary>
    public class ReverseReceiptRequest
    {
        public int id { get; set; }
        public int accountId { get; set; }
        public int reasonId { get; set; }
        public string comment { get; set; }
    }

    public class TransactionVoidRequest
    {
        public int id { get; set; }
        public int reasonId { get; set; }
        public string comment { get; set; }
    }

    public class TransactionBasic
    {
        public int id { get; set; }
        public int  accountId { get; set; }
        public string accountType { get; set; }
        public decimal amount { get; set; }
        public string comment { get; set; }
        public DateTime dateOfTransaction { get; set; }
        public int sundryId { get; set; }
        public string description { get; set; }
        public int quantity { get; set; }
    }

    public class TransferTransCreateBasic 
    {
        public int id { get; set; }
        public int accountId { get; set; }
        public string accountType { get; set; }
        public decimal amount { get; set; }
        public int giftCardId { get; set; }
        public int reservationId { get; set; }
        public int guestAccountId { get; set; }
    }

    public class TransactionCreateBasic : TransactionBasic
    {
        public int cardId { get; set; }
        public bool useSOLRITRAAccountingDateForPostingDate { get; set; }
        public string useSecondaryCurrency { get; set; }
        public string checkNumber { get; set; }
        public string journalId { get; set; }
        /// <summary>
        /// An enum here, while TransactionFull.receiptType is a string; each class declares its own
        /// member, so the two are not shared through TransactionBasic.
        /// </summary>
        public ReceiptTypes receiptType { get; set; }
        public string source { get; set; }
        public string transactionReference { get; set; }
        public string token { get; set; }
        public int exchangeRateId { get; set; }
        public int thirdPartyClientId { get; set; }
        public int assignedTransactionId { get; set; }
        /// <summary>
        /// Nullable, so null means no override was supplied, whereas an omitted exchangeRateId
        /// simply becomes 0.
        /// </summary>
        public decimal? overrideExchangeRate { get; set; }
    }

    public class TransactionFull : TransactionBasic
    {
        public DateTime accountingDate { get; set; }
        public string creditCardType { get; set; }
        public string creditCardMasked { get; set; }
        public string currencyCode { get; set; }
        public DateTime createdDate { get; set; }
        public decimal fullGst { get; set; }
        public string glCodeGrouping { get; set; }
        public string glCodeDescription { get; set; }
        public int glCodeId { get; set; }
        public int originalReceiptId { get; set; }
        public int propertyId { get; set; }
        public int rateTransactionReservationId { get; set; }
        public string receiptType { get; set; }
        public decimal taxAmount { get; set; }
        public string transactionType { get; set; }
        public bool voidTransaction { get; set; }
        public int linkPointer { get; set; }
        public bool isHiddenPackage { get; set; }
        public int invoiceId { get; set; }
        public int userId { get; set; }

        /// <summary>
        /// The attribute routes this decimal through MoreDecimalsFormatConverter instead of the
        /// serializer's default decimal handling; no other decimal in this file is affected.
        /// </summary>
        [JsonConverter(typeof(MoreDecimalsFormatConverter))]
        public decimal exchangeRate { get; set; }

        public DateTime modifiedDate { get; set; }
    }

    /// <summary>
    /// Every filter but one is nullable or a list, so an omitted field can be told apart from zero
    /// or a minimum date. transactionType is a non-nullable enum and always carries a value, its
    /// default when omitted.
    /// </summary>
    public class TransactionSearchRequest
    {
        public List<int> transactionIds { get; set; }
        public int? idFrom { get; set; }
        public int? idTo { get; set; }
        public List<int> accountIds { get; set; }
        public DateTime? createdFrom { get; set; }
        public DateTime? createdTo { get; set; }
        public DateTime? modifiedFrom { get; set; }
        public DateTime? modifiedTo { get; set; }
        public List<int> guestIds { get; set; }
        public DateTime? transDateFrom { get; set; }
        public DateTime? transDateTo { get; set; }
        public List<int> reservationIds { get; set; }
        public List<int> invoiceIds { get; set; }
        public int? propertyId { get; set; }
        public TransactionTypes transactionType { get; set; }
        public bool? voidTransaction { get; set; }
    }
    
}
