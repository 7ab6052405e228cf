/*
 * Describes a membership type with a code, a MembershipTypes value and ten per-level code strings,
 * on top of ItemLite's id and name.
 */
namespace SOLRITRA.PublicAPIModels.Common
{
    public class MembershipTypeBasic : ItemLite
    {
        public string code { get; set; }
        public MembershipTypes membershipType { get; set; }
        /// <summary>
        /// There are ten fixed slots, level1Code to level10Code, so an eleventh level needs a new
        /// property, and unused slots stay null.
        /// </summary>
        public string level1Code { get; set; }
        public string level2Code { get; set; }
        public string level3Code { get; set; }
        public string level4Code { get; set; }
        public string level5Code { get; set; }
        public string level6Code { get; set; }
        public string level7Code { get; set; }
        public string level8Code { get; set; }
        public string level9Code { get; set; }
        public string level10Code { get; set; }        
    }
}
