 

/*
 * Contact kind codes: Generic is -1, All is 0, and the others run from 5 to 11.
 */
namespace SOLRITRA.PublicAPIModels.Contact

{
    public enum ContactType

    {
        Generic = -1,

        All = 0,

        TravelAgent = 5,

        BookingSource = 6,

        Client = 7,

        Company = 8,

        PhoneDirectory = 9,

        SalesPerson = 10,

        ServiceProvider = 11

    }

}
