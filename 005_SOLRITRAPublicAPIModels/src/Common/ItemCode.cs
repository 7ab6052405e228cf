namespace SOLRITRA.PublicAPIModels.Common
{
    /// <summary>
    /// Id and name pair with a code.
    /// </summary>
    public class ItemCode : ItemLite
    {
        public string code { get; set; }
    }
}
