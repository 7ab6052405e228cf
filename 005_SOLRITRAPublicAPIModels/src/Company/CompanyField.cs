 

/*
 * Company field codes 0 to 7; Id, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Company

{
    public enum CompanyField

    {

        Id = 0,

        Name = 1,

        Code = 2,

        Spare1 = 3,

        Spare2 = 4,

        Spare3 = 5,

        Spare4 = 6,

        Spare5 = 7

    }

}
