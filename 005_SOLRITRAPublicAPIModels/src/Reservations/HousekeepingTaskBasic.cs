/*
 * A single housekeeping task on a date: its name and note, the housekeeper by id and name, the
 * time in minutes, and linen-change and departure-clean flags.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class HousekeepingTaskBasic
    {
        public int id { get; set; }
        public string taskName { get; set; }
        public DateTime taskDate { get; set; }
        public string note { get; set; }
        public bool linenChange { get; set; }
        public bool departureClean { get; set; }
        public string housekeeperName { get; set; }
        public int housekeeperId { get; set; }
        public int taskMinutes { get; set; }
    }
}
