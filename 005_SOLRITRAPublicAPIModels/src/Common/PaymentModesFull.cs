/*
 * Describes a full payment mode setup: who each charge kind is billed to, how a kiosk takes
 * payment at arrival and departure, and an inactive flag. The nested enums give every property a
 * default through their first member.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class PaymentModesFull : PaymentModesBasic
    {
        public PaymentModesBillTo billTo { get; set; }
        public PaymentModesKiosk kiosk { get; set; }
        public bool inactive { get; set; }
    }


    public class PaymentModesBillTo
    {
        /// <summary>
        /// NotSet is 0, so any account not assigned on a new PaymentModesBillTo reads as NotSet.
        /// </summary>
        public enum BillTo
        {
            NotSet,
            Guest,
            Company,
            TravelAgent,
            GroupName,
            Wholesaler
        }

        public BillTo account1 { get; set; }
        public BillTo account2 { get; set; }
        public BillTo phone { get; set; }
        public BillTo electricity { get; set; }
        public BillTo gas { get; set; }
        public BillTo water { get; set; }
    }

    public class PaymentModesKiosk
    {
        /// <summary>
        /// NoCharge is the first member of both kiosk enums, so a new PaymentModesKiosk has
        /// NoCharge for payAtArrival and for payAtDeparture.
        /// </summary>
        public enum PayAtArrival
        {
            NoCharge,
            LocalTaxesOnly,
            FullRateIncAllTaxes
        }

        public enum PayAtDeparture
        {
            NoCharge,
            AllBalances,
            UseBillTo
        }

        public PayAtArrival payAtArrival { get; set; }
        public PayAtDeparture payAtDeparture { get; set; }
    }
}
