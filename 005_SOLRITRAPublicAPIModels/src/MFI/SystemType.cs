/*
 * Site kind codes 0 to 14 without gaps; Facility, at 0, is the default value.
 */
namespace SOLRITRA.PublicAPIModels.MFI
{
    public enum SystemType
    {
        Facility = 0,

        College = 1,

        CaravanPark = 2,

        Apartment = 3,

        Motel = 4,

        Venue = 5,

        Defence = 6,

        ShoppingCentre = 7,

        Storage = 8,

        Java = 9,

        CRS = 10,

        MiningCamps = 11,

        Hotel = 12,

        LettingAgency = 13,

        LifestyleVillages = 14,
    }
}
