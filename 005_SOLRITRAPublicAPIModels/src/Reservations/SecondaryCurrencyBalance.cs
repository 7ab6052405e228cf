/*
 * The same eight balances as ActualAccountBasic, held in a secondary currency;
 * ActualAccountBasic.secondaryCurrency holds one instance.
 */
namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class SecondaryCurrencyBalance
    {
        public decimal arBalance { get; set; }
        public decimal accommodationBalance { get; set; }
        public decimal electricityBalance { get; set; }
        public decimal extrasBalance { get; set; }
        public decimal gasBalance { get; set; }
        public decimal waterBalance { get; set; }
        public decimal phoneBalance { get; set; }
        public decimal internetBalance { get; set; }
    }
}
