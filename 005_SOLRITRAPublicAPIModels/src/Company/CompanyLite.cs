namespace SOLRITRA.PublicAPIModels.Company
{
    /// <summary>
    ///     This is the smallest representation of the Company model
    /// </summary>
    public class CompanyLite
    {
        public int id { get; set; }
        public string name { get; set; }

        public CompanyLite()
        {
        }

        public CompanyLite(int nId, string sName)
        {
            id = nId;
            name = sName;
        }
    }
}
