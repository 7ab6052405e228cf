/*
 * Assigns fixed integer codes 0 to 25 to receipt kinds, with no gaps. NotSet is 0, so an enum
 * field that is never assigned reads as NotSet. The enum has no Flags attribute, so each value is
 * a single choice rather than a combination.
 */
namespace SOLRITRA.PublicAPIModels.Accounting
{
    /// <summary>
    /// Enum for different receipt types.
    /// </summary>
    public enum ReceiptTypes
    {
        NotSet = 0,
        Cash = 1,
        Cheque = 2,
        CreditCard = 3,
        EftPos = 4,
        Journal = 5,
        Voucher = 6,
        TrustTransfer = 7,
        DirectCredit = 8,
        EftPosMachine = 9,
        ForexCash = 10,
        CreditTransfer = 11,
        OtherCash = 12,
        OtherCheque = 13,
        CashExpense = 14,
        ExistingToken = 15,
        DirectCredit2 = 16,
        DirectCredit3 = 17,
        Cash3 = 18,
        Cash4 = 19,
        Cash5 = 20,
        Cheque3 = 21,
        Cheque4 = 22,
        Cheque5 = 23,
        DirectCredit4 = 24,
        DirectCredit5 = 25
    }
}
