/*
 * Hands the composite format string {0:N6} (six decimal places, with digit grouping) to its
 * DecimalFormatConverter base.
 */
namespace SOLRITRA.PublicAPIModels
{
    public class MoreDecimalsFormatConverter : DecimalFormatConverter
    {
        public MoreDecimalsFormatConverter()
           : base("{0:N6}")
        {
        }
    }
}
