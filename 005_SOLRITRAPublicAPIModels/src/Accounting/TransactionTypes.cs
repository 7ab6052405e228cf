/*
 * Transaction kind codes; 4 is unused, so Voucher is 5.
 */
namespace SOLRITRA.PublicAPIModels.Accounting
{
    public enum TransactionTypes
    {
        NotSet = 0,
        Charge = 1,
        Receipt = 2,
        Refund = 3,
        Voucher = 5,
        CreditNote = 6
    }
}
