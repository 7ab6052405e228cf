/*
 * Pairs a reservation date selection with a comparison selection. AllReservationsMadePriorTo holds
 * two PriorToDateCompare values and AllReservationsBetween holds two DateBetween values.
 */
namespace SOLRITRA.PublicAPIModels.Reports.OccupancyAndRevenue
{
    public class AllReservationsMadePriorTo
    {
        public PriorToDateCompare reservationDates { get; set; }
        public PriorToDateCompare comparisonDates { get; set; }
    }

    public class AllReservationsBetween
    {
        public DateBetween reservationsBetween { get; set; }
        public DateBetween comparisonBetweenDates { get; set; }
    }
}
