/*
 * Area clean status codes 0 to 5; VacantClean, at 0, is the default.
 */
namespace SOLRITRA.PublicAPIModels.Setup
{
    public enum AreaCleanStatus
    {
        VacantClean = 0,
        VacantDirty = 1,
        OccupiedOld = 2,
        Occupied = 3,
        VacantInspect = 4,
        Maintenance = 5
    }
}
