/*
 * Assigns contiguous codes 0 to 23 to reasons. There is no NotSet member, so a default-initialized
 * value equals VoidingTransaction. Existing codes stay stable only if new members are appended
 * with new numbers.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public enum ReasonTypes
    {
        VoidingTransaction = 0,
        Discount = 1,
        ExtraDoorKeyCut = 2,
        ChangeOfArrivedRoom = 3,
        ReverseReceipt = 4,
        ReverseExpensePayment = 5,
        ChangeOfChargeType = 6,
        ClosedOpportunityStage = 7,
        ReservationUpgrade = 8,
        ReservationCancelled = 9,
        ResNoShow = 10,
        MaintenanceBooking = 11,
        PencilBooking = 12,
        InActive = 13,
        ManualOverride = 14,
        TransferToAccount = 15,
        ReinstateRes = 16,
        RevertRes = 17,
        FixReservation = 18,
        ReverseRefund = 19,
        CancelInvoice = 20,
        AssetAssociatedToChanged = 21,
        Housekeeping = 22,
        RejectImageUpload = 23
    }
}
