/*
 * Plain settable strings for accounting labels, one per account, utility, payment channel or tax,
 * with no logic or defaults.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class AccountingLabels
    {
        /// <summary>
        /// Numbered labels run account1–2, cash2–5, cheque2–5 and directCredit1–5, and there is no
        /// cash1 or cheque1 property, so any mapping onto these names must skip those.
        /// </summary>
        public string account1 { get; set; }
        public string account2 { get; set; }
        public string gas { get; set; }
        public string electricity { get; set; }
        public string water { get; set; }
        public string eftposManual { get; set; }
        public string eftposPaymentGateway { get; set; }
        public string cash2 { get; set; }
        public string cash3 { get; set; }
        public string cash4 { get; set; }
        public string cash5 { get; set; }
        public string cheque2 { get; set; }
        public string cheque3 { get; set; }
        public string cheque4 { get; set; }
        public string cheque5 { get; set; }
        public string directCredit1 { get; set; }
        public string directCredit2 { get; set; }
        public string directCredit3 { get; set; }
        public string directCredit4 { get; set; }
        public string directCredit5 { get; set; }
        public string tax { get; set; }
    }
}
