/*
 * Returns cash charge rows, each tied to a property and a GL code by id and text. Each row holds a
 * total charge and total GST, split into full, concessional and GST-free parts.
 */
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reports.CashCharge
{
    /// <summary>
    /// Response of CashCharge Report 
    /// </summary>
    public class Response
    {
        public List<ReportData> reportData { get; set; }
    }

    public class ReportData
    {
        public int propertyId { get; set; }
        public string glCode { get; set; }
        public int glCodeId { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Each amount is an independent decimal. No code here checks that totalCharge equals the
        /// sum of the split charges or that totalGST matches the GST parts.
        /// </summary>
        public decimal totalCharge { get; set; }    
        public decimal totalGST { get; set; }       
        public decimal gstExclusive { get; set; }   
        public decimal gstFreeCharge { get; set; }
        public decimal fullGSTGST { get; set; }
        public decimal fullGSTCharge { get; set; }
        public decimal concessionalGSTCharge { get; set; }
        public decimal concessionalGSTGST { get; set; }
    }
}
