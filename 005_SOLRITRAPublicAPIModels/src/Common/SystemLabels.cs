/*
 * Holds a flat set of settable string labels for system terms such as guest names, reservation
 * parts, party sizes, companies, OTA references and marketing opt-outs. It has no logic.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class SystemLabels
    {
        public string abn { get; set; }
        public string activity { get; set; }
        public string addOn { get; set; }
        /// <summary>
        /// adult, child and infant each have their own label, and setting one fills none of the
        /// others.
        /// </summary>
        public string adult { get; set; }
        public string area { get; set; }
        public string arrive { get; set; }
        public string bannedList { get; set; }
        public string boat { get; set; }
        public string bookingSource { get; set; }
        public string businessSegment { get; set; }
        public string category { get; set; }
        public string child { get; set; }
        public string clientStatus { get; set; }
        public string client { get; set; }
        public string company { get; set; }
        public string companyUnknown { get; set; }
        public string coordinator1 { get; set; }
        public string coordinator2 { get; set; }
        public string depart { get; set; }
        public string dwelling { get; set; }
        /// <summary>
        /// The three EDM opt-out labels are independent strings, and the casing of edmFilter3OptOUt
        /// is part of the property's name.
        /// </summary>
        public string edmFilter1OptOut { get; set; }
        public string edmFilter2OptOut { get; set; }
        public string edmFilter3OptOUt { get; set; }
        public string eventName { get; set; }
        public string given { get; set; }
        public string groupName { get; set; }
        public string hold { get; set; }
        public string housekeeperNote { get; set; }
        public string housekeepingUnitOfTime { get; set; }
        public string infant { get; set; }
        public string loyalty { get; set; }
        public string maintenance { get; set; }
        public string mealPlan { get; set; }
        public string occupant { get; set; }
        /// <summary>
        /// otaRef1 to otaRef3 are three separate reference labels, each set on its own.
        /// </summary>
        public string otaRef1 { get; set; }
        public string otaRef2 { get; set; }
        public string otaRef3 { get; set; }
        /// <summary>
        /// postCode and postalCode are distinct properties, so setting one leaves the other null.
        /// </summary>
        public string postCode { get; set; }
        public string postalCode { get; set; }
        public string privacyOptIn { get; set; }
        public string rate { get; set; }
        public string reservationNote { get; set; }
        public string reservationType { get; set; }
        public string reservation { get; set; }
        public string state { get; set; }
        public string sundry { get; set; }
        public string surname { get; set; }
        public string town { get; set; }
        public string travelAgent { get; set; }
        public string voucherNumber { get; set; }
        public string wholesaler { get; set; }

        /// <summary>
        /// The constructor assigns nothing, so every label starts null until set.
        /// </summary>
        public SystemLabels()
        {
        }
    }
}
