/*
 * Sets a requirement's validity: a booking-made date range and a staying date range, each with a
 * permanent flag, plus one flag per arrival weekday.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Common
{
    public class RequirementValidationDates
    {
        /// <summary>
        /// The dates aren't nullable, so an unset range arrives as DateTime.MinValue; each
        /// permanent flag sits beside its own range.
        /// </summary>
        public DateTime reservationMadeFromDate { get; set; }
        public DateTime reservationMadeToDate { get; set; }
        public bool reservationMadePermanentFlag { get; set; }
        public DateTime reservationStayingFromDate { get; set; }
        public DateTime reservationStayingToDate { get; set; }
        public bool reservationStayingPermanentFlag { get; set; }
        public bool arrivingOnMonday { get; set; }
        public bool arrivingOnTuesday { get; set; }
        public bool arrivingOnWednesday { get; set; }
        public bool arrivingOnThursday { get; set; }
        public bool arrivingOnFriday { get; set; }
        public bool arrivingOnSaturday { get; set; }
        public bool arrivingOnSunday { get; set; }
    }
}
