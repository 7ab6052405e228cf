/*
 * Describes one door operation: which kind it is, a single door id and a list of door ids for a
 * group.
 */
using System.Collections.Generic;

namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{
    public class DoorOperation
    {
        public enum DoorOperationTypes
        {
            /// <summary>
            /// First member and implicitly zero, so a new DoorOperation reports NotSet until a type
            /// is assigned.
            /// </summary>
            NotSet,
            GuestDoor,
            CommonDoor
        }

        public DoorOperationTypes DoorOperationType { get; set; }

        public string DoorId { get; set; }

        public List<string> DoorGroup { get; set; }
    }
}
