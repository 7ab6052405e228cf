/*
 * Three-state codes; NotSet is 0, so True is 1 and False is 2.
 */
namespace SOLRITRA.PublicAPIModels.Setup
{
    public enum AllowedOptions
    {
        NotSet = 0,
        True = 1,
        False = 2
    }
}
