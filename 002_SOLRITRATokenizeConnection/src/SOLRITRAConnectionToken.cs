/*
 * Holds the settings for one SOLRITRA client connection as a mutable set of properties, plus an
 * enum that names the live and test environments. Each property reads and writes its own backing
 * field with no checks, so callers may set members in any order, even long after construction.
 * Nothing here ties one flag to another.
 */
using System;
using SOLRITRA.Tokenize.Connection;
using System.Security.Cryptography;
using Environment = SOLRITRA.Tokenize.Connection.PublicConnectionEnvironment;



namespace SOLRITRA.Tokenize.Connection
{
    /// <summary>
    /// Members that are never set keep their defaults: strings null, flags false, numbers 0.
    /// </summary>
    public class SOLRITRAConnectionInfo
    {
        private string _ConnectionString;
        private int _SOLRITRAClientNo = 0;
        private bool _Pabx = false;
        private bool _POS = false;
        private bool _Kiosk = false;
        private int _AgentId = 0;
        private string _AgentName;
        private bool _Inactive = false;
        private bool _DigitalMarketing = false;
        private bool _PABXController = false;

        private bool _DoorLocks = false;
        private bool _Movies = false;
        private bool _InternetBilling = false;

        private bool _ExternalBoomgates = false;
        /// <summary>
        /// Kept apart from _ExternalBoomgates, so nothing stops a count above zero while that flag
        /// is false.
        /// </summary>
        private Int32 _NumberOfBoomgates = 0;
               
        private bool _ANPR = false;
        /// <summary>
        /// Has no initializer, so a new instance holds DateTime.MinValue until a caller sets it.
        /// That value is earlier than any real time.
        /// </summary>
        private DateTime _TokenExpiry;

        private bool _Brirolin = false;

        
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }
        public int SOLRITRAClientNo
        {
            get { return _SOLRITRAClientNo; }
            set { _SOLRITRAClientNo = value; }
        }
        public bool Pabx
        {
            get { return _Pabx; }
            set { _Pabx = value; }
        }
        public bool POS
        {
            get { return _POS; }
            set { _POS = value; }
        }
        public bool Kiosk
        {
            get { return _Kiosk; }
            set { _Kiosk = value; }
        }
        public int AgentId
        {
            get { return _AgentId; }
            set { _AgentId = value; }
        }
        public string AgentName
        {
            get { return _AgentName; }
            set { _AgentName = value; }
        }
        public bool Inactive
        {
            get { return _Inactive; }
            set { _Inactive = value; }
        }
        public bool DigitalMarketing
        {
            get { return _DigitalMarketing; }
            set { _DigitalMarketing = value; }
        }
        public bool PABXController
        {
            get { return _PABXController; }
            set { _PABXController = value;}
            
        }

        public bool DoorLocks
        {
            get { return _DoorLocks;}
            set { _DoorLocks = value;}
        }

        public bool Movies
        {
            get { return _Movies; }
            set { _Movies = value; }
        }

        public bool InternetBilling
        {
            get { return _InternetBilling; }
            set { _InternetBilling = value; }
        }

        public bool ExternalBoomgates
        {
            get { return _ExternalBoomgates; }
            set { _ExternalBoomgates = value; }
        }

        public Int32 NumberOfBoomgates
        {
            get { return _NumberOfBoomgates;}
            set { _NumberOfBoomgates = value;}
        }

        public bool ANPR
        {
            get { return _ANPR; }
            set { _ANPR = value; }
        }

        public DateTime TokenExpiry
        {
            get { return _TokenExpiry; }
            set { _TokenExpiry = value;}
        }

        public bool Brirolin 
        {
            get { return _Brirolin; }
            set { _Brirolin = value; }
        }

        /// <summary>
        /// Leaves every member at its default, so callers fill in the properties afterward, for
        /// example with an object initializer.
        /// </summary>
        public SOLRITRAConnectionInfo()
        {
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public SOLRITRAConnectionInfo(string sConnectionString, int nSOLRITRAClientNo, bool bPabx, bool bPOS, bool bKiosk,
            int nAgentId, string sAgentName, bool bInactive, bool bDigitalMarketing)
        {
            // Goes through the setters, which only assign. A null connection string or agent name
            // is kept as given. Only these nine members are set. PABXController, DoorLocks,
            // Movies, InternetBilling, ExternalBoomgates, NumberOfBoomgates, ANPR, TokenExpiry and
            // Brirolin keep their defaults.
            this.ConnectionString = sConnectionString;
            this.SOLRITRAClientNo = nSOLRITRAClientNo;

            this.Pabx = bPabx;
            this.POS = bPOS;
            this.Kiosk = bKiosk;

            this.AgentId = nAgentId;
            this.AgentName = sAgentName;
            this.Inactive = bInactive;
            this.DigitalMarketing = bDigitalMarketing;
        }
    }


    /// <summary>
    /// The values start at 1, so default(PublicConnectionEnvironment), which is 0, matches neither
    /// Live nor Test. An unassigned field of this type must be set or checked before its value is
    /// relied on.
    /// </summary>
    public enum PublicConnectionEnvironment
    {
        Live = 1,
        Test = 2
    }

}
