/*
 * Names a payment mode that adds nothing to ItemCode; PaymentModesFull extends it.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class PaymentModesBasic : ItemCode
    {}
}
