/*
 * Holds one client's settings as plain get/set properties: a clientId, a list of ModuleInfo
 * entries and one on/off flag per module, with no logic or checks. An unset flag reads false, an
 * unset count reads 0 and moduleInfo stays null until assigned.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.MFI
{
    /// <summary>
    /// MFIConfiguration Config model for Fidelio
    /// </summary>
    public class MFIConfiguration
    {
        public int clientId { get; set; }
        public List<ModuleInfo> moduleInfo { get; set; }
        public bool pabx { get; set; }
        public bool pos { get; set; }
        public bool kiosk { get; set; }
        public bool pabxController { get; set; }
        public bool doorLocks { get; set; }
        public bool movies { get; set; }
        public bool externalBoomgates { get; set; }
        /// <summary>
        /// numberOfBoomgates is stored apart from externalBoomgates, and nothing here keeps the
        /// count at 0 when that flag is false.
        /// </summary>
        public int numberOfBoomgates { get; set; }
        public bool anpr { get; set; }
        public bool internetBilling { get; set; }
        public bool brirolin { get; set; }
    }
}
