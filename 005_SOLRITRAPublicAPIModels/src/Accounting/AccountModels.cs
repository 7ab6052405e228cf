/*
 * Enumerations for account classes and account types, plus small account settings and identity
 * records. Both enums assign every value explicitly, so reordering their members keeps the
 * numbers.
 */
namespace SOLRITRA.PublicAPIModels.Accounting
{
    /// <summary>
    /// Numbered from 1 with no zero member, so an omitted accountClass becomes 0, which matches no
    /// named value.
    /// </summary>
    public enum AccountClass
    {
        Reservation = 1,
        Guest = 2,
        Owner = 3,
        TravelAgent = 4,
        Cash = 5,
        GuestOrRes = 6,
        POS = 7,
        ThirdParty = 8,
        Company = 9,
        TourOperator = 10,
        Contract = 11,
        Manager = 12
    }

    /// <summary>
    /// NotSet is 0, so an omitted AccountType reads as NotSet.
    /// </summary>
    public enum AccountType
    {
        NotSet = 0,
        Accomm = 1,
        Extras = 2,
        Pabx = 3,
        Gas = 4,
        Electricity = 5,
        Water = 6,
        CashAccount = 7,
        Internet = 8,
        ClientAccount = 9,
        TravelAgent = 10,
        OwnersAccount = 11,
        ARView = 12,
        Notional = 13,
        Holding = 14
    }


    public class AccountSettings
    {
        public TaxOption TaxOption { get; set; }
        public bool allowPOSChargeToRoom { get; set; }
        public decimal maxPOSAmountForStay { get; set; }

    }

    public class AccountBasic
    {
        public int id { get; set; }
        public AccountClass accountClass { get; set; }
        public int propertyId { get; set; }
    }
    
}
