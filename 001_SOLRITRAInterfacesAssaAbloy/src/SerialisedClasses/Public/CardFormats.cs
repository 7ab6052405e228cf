/*
 * Enumerates card formats; NotSet is zero, so an unassigned field of this type holds NotSet.
 */
namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public enum CardFormats
    {
        NotSet = 0,
        RFID48 = 1,
        TLCode = 2
    }
}
