/*
 * Three-state codes where Ignore, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Reports
{
    public enum Stats
    {
        Ignore = 0,

        On = 1,

        Off = 2
    }
}
