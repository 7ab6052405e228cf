/*
 * Holds the three results of GetPublicServiceConnectionInfo: the encrypted token, the web-service
 * address prefix for the chosen environment, and the full URL made from that prefix plus the
 * service path. Its properties only store and return values and do no checks.
 */
namespace SOLRITRA.Tokenize.Connection
{
    public class PublicConnectionInfo
    {
        private string _Token;
        private string _WebserviceURLPrefix;
        private string _WebserviceURL;

        public string Token
        {
            get
            {
                return _Token;
            }
            set
            {
                _Token = value;
            }
        }

        public string WebserviceURLPrefix
        {
            get
            {
                return _WebserviceURLPrefix;
            }
            set
            {
                _WebserviceURLPrefix = value;
            }
        }

        public string WebserviceURL
        {
            get
            {
                return _WebserviceURL;
            }
            set
            {
                _WebserviceURL = value;
            }
        }
    }
}
