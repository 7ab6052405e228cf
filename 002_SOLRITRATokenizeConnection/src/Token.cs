/*
 * Issues and reads encrypted access tokens for the public service. GetToken and
 * GetPublicServiceConnectionInfo look up a client's connection and refuse inactive or non-cloud
 * clients. For the rest, they flatten the connection into a pipe-delimited string with
 * BuildConnectionPipe and encrypt it with the key set in the constructor. GetConnectionInfo runs
 * the reverse path: it decrypts a token, and CreateConnectionClassFromPipedString parses the
 * fields by position into a SOLRITRAConnectionInfo. The builder and the parser share the delimiter
 * and the field order, so any change to one must be mirrored in the other.
 */
using System;
using System.Linq;
using System.Text;

using SOLRITRA.Tokenize.Connection;
using SOLRITRAConnectionServiceHandler.SRef;
using SOLRITRAConnectionServiceHandler.FunctionLibrary;
using Microsoft.VisualBasic;

namespace SOLRITRA.Tokenize.Connection
{
    public class Token
    {
        /// <summary>
        /// Encryption helper shared by EncryptConnectionString and DecryptConnectionString, which
        /// both pass it the key and AES flag below on every call.
        /// </summary>
        SOLRITRA.DataEncryption.DataEncryption m_oKrypt;
        Boolean m_bAESEncryption;
        string m_sKey;
        /// <summary>
        /// Separator between token fields. Neither the connection string nor the agent name may
        /// contain it, or the positional parse shifts every later field.
        /// </summary>
        Char m_sDelimeter;

        /// <summary>
        /// Module id looked up in the activated-module list to produce the BRIROLIN flag, the last
        /// field of the token.
        /// </summary>
        const Int32 BRIROLIN_MODULE_ID = 82;

        public Token()
        {
            m_oKrypt = new SOLRITRA.DataEncryption.DataEncryption();
            m_bAESEncryption = true;
            // The key is computed once per instance from the AES flag, so the flag has to be set
            // before this call.
            m_sKey = new rcore.C492387().F408209(m_bAESEncryption);
            m_sDelimeter = '|';
        }

        /// <summary>
        /// Selects the service path appended by GetPublicWebserviceURLEndPart. PABX shares the
        /// value 2 with POS, so the two are the same value and PABX gets the POS path. Reporting
        /// has no case of its own and gets the default ServiceLibrary path.
        /// </summary>
        public enum PublicServiceType
        {
            Public = 1,
            POS = 2,
            PABX = 2,
            DataMining = 3,
            Kiosk = 4,
            Boomgate = 5,
            FIFO = 6,
            Reporting = 7

        }

        /// <summary>
        /// Returns only the encrypted token string. The last argument to the lookup is always false
        /// here, while bReportingDatabase only chooses which connection string goes into field 0.
        /// Inactive clients are rejected before the cloud check, and each case throws its own
        /// exception.
        /// </summary>
        public string GetToken(Int32 nSOLRITRAClientNo, string sClientPassword, Int32 nAgentId, string sAgentPassword, Boolean bTrainingDatabase, Boolean bReportingDatabase)
        {

            string sConnectionPiped;
            string sConnectionEncrypted;
            SOLRITRAConnection oConnection;

            sConnectionEncrypted = "";

            oConnection = ConnectionServiceHandler.GetSOLRITRAConnectionForPublicService(nSOLRITRAClientNo, sClientPassword, nAgentId, sAgentPassword, bTrainingDatabase, false);
            if (!oConnection.Inactive)
            {
                if (oConnection.OnCloud)
                {
                    sConnectionPiped = BuildConnectionPipe(oConnection, nAgentId, bReportingDatabase);
                    sConnectionEncrypted = EncryptConnectionString(sConnectionPiped);
                }
                else
                {
                    throw new Exception("Only Cloud Clients Have Access to the SOLRITRA Public Service");
                }
            }
            else
            {
                throw new Exception("Could not retrieve token for client " + nSOLRITRAClientNo + " because they are inactive. Please contact SOLRITRA Support if this is not correct.");
            }

            return sConnectionEncrypted;
        }

        /// <summary>
        /// Same checks as GetToken, plus the web-service address for nEnvironment.
        /// </summary>
        public PublicConnectionInfo GetPublicServiceConnectionInfo(Int32 nSOLRITRAClientNo, string sClientPassword, Int32 nAgentId, string sAgentPassword, Boolean bTrainingDatabase, PublicConnectionEnvironment nEnvironment, PublicServiceType nPublicServiceType, Boolean bReportingDatabase)
        {
            PublicConnectionInfo oPublicConnectionInfo = new PublicConnectionInfo();
            String sConnectionPiped;
            String sConnectionEncrypted;
            SOLRITRAConnection oConnection;

            sConnectionEncrypted = "";
            oConnection = ConnectionServiceHandler.GetSOLRITRAConnectionForPublicService(nSOLRITRAClientNo, sClientPassword, nAgentId, sAgentPassword, bTrainingDatabase, false);
            if (!oConnection.Inactive)
            {
                if (oConnection.OnCloud)
                {
                    sConnectionPiped = BuildConnectionPipe(oConnection, nAgentId, bReportingDatabase);
                    sConnectionEncrypted = EncryptConnectionString(sConnectionPiped);
                    oPublicConnectionInfo.Token = sConnectionEncrypted;
                    // The environment decides the Live or Test URL. Any value that matches neither
                    // falls back to Live.
                    oPublicConnectionInfo.WebserviceURLPrefix = GetPublicWebserviceURLPrefix((SOLRITRAConnection.EnvironmentRunningFrom)nEnvironment, oConnection.URL_SOLRITRAPublicService);
                    // The full URL is the prefix plus the service path, for example a Live prefix
                    // followed by "/SOLRITRAPublicService.PosService.svc" for POS.
                    oPublicConnectionInfo.WebserviceURL = oPublicConnectionInfo.WebserviceURLPrefix + GetPublicWebserviceURLEndPart(nPublicServiceType);
                }
                else
                {
                    throw new Exception("Only SOLRITRACloud Clients Have Access to the SOLRITRA Public Service");
                }
            }
            else
            {
                throw new Exception("Could not retrieve ConnectionInfo for client " + nSOLRITRAClientNo + " because they are inactive. Please contact SOLRITRA Support if this is not correct.");
            }

            // The token, prefix and URL are all set on the success path, and every other path
            // throws, so a partly filled object is never returned.
            return oPublicConnectionInfo;
        }

        /// <summary>
        /// Reverses GetToken by decrypting and then parsing by position. Every exception, including
        /// the two thrown here, is rethrown with an "Invalid Token: " prefix, so an empty token
        /// gives "Invalid Token: Token cannot be empty".
        /// </summary>
        public SOLRITRAConnectionInfo GetConnectionInfo(string sToken)
        {
            string sConnectionPiped;

            try
            {
                // Whitespace-only tokens count as empty, and so does a decrypted result that is
                // only whitespace.
                if (sToken != null && sToken.Trim().Length > 0)
                {
                    sConnectionPiped = DecryptConnectionString(sToken);
                    if (sConnectionPiped != null && sConnectionPiped.Trim().Length > 0)
                    {
                        return CreateConnectionClassFromPipedString(sConnectionPiped);
                    }
                    else
                    {
                        throw new Exception("Token format is incorrect");
                    }
                }
                else
                {
                    throw new Exception("Token cannot be empty");
                }
            }
            catch (Exception ex)
            {
                // The caught exception's InnerException becomes the new inner exception, so the
                // caught exception itself survives only as the message text.
                throw new Exception("Invalid Token: " + ex.Message, ex.InnerException);
            }
        }

        string DecryptConnectionString(string sConnectionString)
        {
            // Uses the same key and flag as EncryptConnectionString, which is what lets
            // GetConnectionInfo read tokens produced by GetToken.
            return m_oKrypt.Decrypt(sConnectionString, m_sKey, m_bAESEncryption);
        }

        string EncryptConnectionString(string sConnectionString)
        {
            return m_oKrypt.Encrypt(sConnectionString, m_sKey, m_bAESEncryption);
        }

        /// <summary>
        /// Field order is fixed at index 0 connection string, then client number, Pabx, Kiosk, POS,
        /// AgentId, AgentName, Inactive, the feature flags, NumberOfBoomgates, ANPR, TokenExpiry,
        /// BRIROLIN. New fields must go at the end so older tokens still parse.
        /// </summary>
        string BuildConnectionPipe(SOLRITRAConnection oConnection, Int32 nAgentId, Boolean bReportingDatabase)
        {
            StringBuilder sConnectionPiped = new StringBuilder();

            // A null connection yields an empty string.
            if (oConnection != null)
            {
                // The reporting flag swaps only the connection string in field 0; every later
                // field is the same either way.
                if (bReportingDatabase)
                {
                    sConnectionPiped.Append(oConnection.ReportingConnectionString);
                }
                else
                {
                    sConnectionPiped.Append(oConnection.ConnectionString);
                }
                // Each field is the delimiter plus key=value. Booleans concatenate as "True" or
                // "False", which bool.TryParse reads back. For example, the string goes on after
                // the connection string with "|SOLRITRAClientNo=42|Pabx=True|Kiosk=False".
                sConnectionPiped.Append(m_sDelimeter + "SOLRITRAClientNo=" + oConnection.ClientId);
                sConnectionPiped.Append(m_sDelimeter + "Pabx=" + oConnection.PABX);
                sConnectionPiped.Append(m_sDelimeter + "Kiosk=" + oConnection.Kiosk);

                // POS is derived, not copied. It is true if either POS flag is set or there is at
                // least one POS workstation, so POSMFI false, RMSPOS false and 2 workstations
                // gives POS=True.
                if (oConnection.POSMFI == true || oConnection.RMSPOS == true || oConnection.SOLRITRAPosWorkstations > 0)
                {
                    sConnectionPiped.Append(m_sDelimeter + "POS=" + true);
                }
                else
                {
                    sConnectionPiped.Append(m_sDelimeter + "POS=" + false);
                }

                // AgentId comes from the caller's argument, not from the connection.
                sConnectionPiped.Append(m_sDelimeter + "AgentId=" + nAgentId);
                sConnectionPiped.Append(m_sDelimeter + "AgentName=" + oConnection.PublicServiceAgentName);
                sConnectionPiped.Append(m_sDelimeter + "Inactive=" + oConnection.Inactive);
                sConnectionPiped.Append(m_sDelimeter + "DigitalMarketing=" + oConnection.DigitalMarketing);
                sConnectionPiped.Append(m_sDelimeter + "PABXController=" + oConnection.PABXController);
                sConnectionPiped.Append(m_sDelimeter + "DoorLocks=" + oConnection.DoorLocks);
                sConnectionPiped.Append(m_sDelimeter + "Movies=" + oConnection.Movies);
                sConnectionPiped.Append(m_sDelimeter + "InternetBilling=" + oConnection.InternetBilling);
                sConnectionPiped.Append(m_sDelimeter + "ExternalBoomgates=" + oConnection.ExternalBoomgates);
                sConnectionPiped.Append(m_sDelimeter + "NumberOfBoomgates=" + oConnection.NumberOfBoomgates);
                sConnectionPiped.Append(m_sDelimeter + "ANPR=" + oConnection.AutomaticNumberPlateRecognition);

                // Expiry is one day after issue, written as UTC ticks. The parser rebuilds it with
                // new DateTime(ticks), which gives a DateTime of unspecified kind.
                sConnectionPiped.Append(m_sDelimeter + "TokenExpiry=" + System.DateTime.UtcNow.AddDays(1).Ticks);
                sConnectionPiped.Append(m_sDelimeter + "BRIROLIN=" + GetListOfModuleValue(oConnection, BRIROLIN_MODULE_ID));
            }

            return sConnectionPiped.ToString();
        }

        Boolean GetListOfModuleValue(SOLRITRAConnection oConnection, Int32 nModuleId)
        {
            // The result is true only when some activated module has the given id. A null list, or
            // any exception during the search, gives false.
            Boolean bReturn = false;
            try
            {
                if (oConnection.ListOfActivatedModules != null)
                {
                    bReturn = oConnection.ListOfActivatedModules.Where(o => o.ModuleId == nModuleId).Any();
                }
            }
            catch (Exception)
            {

            }
            return bReturn;
        }

        SOLRITRAConnectionInfo CreateConnectionClassFromPipedString(string sPipedToken)
        {
            SOLRITRAConnectionInfo oConn;
            int nParsed;
            bool bParsed;

            oConn = new SOLRITRAConnectionInfo();

            if (sPipedToken != null && sPipedToken.Trim().Length > 0)
            {
                // Split keeps empty entries, so an empty field still takes its slot and later
                // indexes stay aligned.
                string[] asPipedVariables = sPipedToken.Split(m_sDelimeter);

                if (asPipedVariables != null)
                {
                    // Indexes 0 to 4 are read without a length check. A string with fewer than
                    // five fields throws IndexOutOfRangeException, which GetConnectionInfo wraps
                    // as an invalid token.
                    oConn.ConnectionString = asPipedVariables[0];
                    // Replace strips the key and leaves the value. A failed TryParse leaves 0 or
                    // false, so a malformed value does not throw.
                    int.TryParse(asPipedVariables[1].Replace("SOLRITRAClientNo=", ""), out nParsed);
                    oConn.SOLRITRAClientNo = nParsed;
                    bool.TryParse(asPipedVariables[2].Replace("Pabx=", ""), out bParsed);
                    oConn.Pabx = bParsed;
                    bool.TryParse(asPipedVariables[3].Replace("Kiosk=", ""), out bParsed);
                    oConn.Kiosk = bParsed;
                    bool.TryParse(asPipedVariables[4].Replace("POS=", ""), out bParsed);
                    oConn.POS = bParsed;

                    // From index 5 on, each field is optional, so tokens with fewer fields still
                    // parse. An absent field takes the default set in its else branch.
                    if (asPipedVariables.Length > 5)
                    {
                        int.TryParse(asPipedVariables[5].Replace("AgentId=", ""), out nParsed);
                        oConn.AgentId = nParsed;
                    }
                    else
                        oConn.AgentId = 0;

                    if (asPipedVariables.Length > 6)
                        oConn.AgentName = asPipedVariables[6].Replace("AgentName=", "");
                    else
                        oConn.AgentName = "";

                    if (asPipedVariables.Length > 7)
                    {
                        bool.TryParse(asPipedVariables[7].Replace("Inactive=", ""), out bParsed);
                        oConn.Inactive = bParsed;
                    }
                    else
                        oConn.Inactive = false;

                    if (asPipedVariables.Length > 8)
                    {
                        bool.TryParse(asPipedVariables[8].Replace("DigitalMarketing=", ""), out bParsed);
                        oConn.DigitalMarketing = bParsed;
                    }
                    else
                        oConn.DigitalMarketing = false;

                    if (asPipedVariables.Length > 9)
                    {
                        bool.TryParse(asPipedVariables[9].Replace("PABXController=", ""), out bParsed);
                        oConn.PABXController = bParsed;
                    }
                    else
                        oConn.PABXController = false;

                    if (asPipedVariables.Length > 10)
                    {
                        bool.TryParse(asPipedVariables[10].Replace("DoorLocks=", ""), out bParsed);
                        oConn.DoorLocks = bParsed;
                    }
                    else
                        oConn.DoorLocks = false;

                    if (asPipedVariables.Length > 11)
                    {
                        bool.TryParse(asPipedVariables[11].Replace("Movies=", ""), out bParsed);
                        oConn.Movies = bParsed;
                    }
                    else
                        oConn.Movies = false;

                    if (asPipedVariables.Length > 12)
                    {
                        bool.TryParse(asPipedVariables[12].Replace("InternetBilling=", ""), out bParsed);
                        oConn.InternetBilling = bParsed;
                    }
                    else
                        oConn.InternetBilling = false;

                    if (asPipedVariables.Length > 13)
                    {
                        bool.TryParse(asPipedVariables[13].Replace("ExternalBoomgates=", ""), out bParsed);
                        oConn.ExternalBoomgates = bParsed;
                    }
                    else
                        oConn.ExternalBoomgates = false;

                    if (asPipedVariables.Length > 14)
                    {
                        int.TryParse(asPipedVariables[14].Replace("NumberOfBoomgates=", ""), out nParsed);
                        oConn.NumberOfBoomgates = nParsed;
                    }
                    else
                        oConn.NumberOfBoomgates = 0;

                    if (asPipedVariables.Length > 15)
                    {
                        bool.TryParse(asPipedVariables[15].Replace("ANPR=", ""), out bParsed);
                        oConn.ANPR = bParsed;
                    }
                    else
                        oConn.ANPR = false;

                    if (asPipedVariables.Length > 16)
                    {
                        Int64 tickValue;
                        Int64.TryParse(asPipedVariables[16].Replace("TokenExpiry=", ""), out tickValue);
                        // An unparsable tick value leaves 0, which gives DateTime.MinValue. A
                        // token without this field gets the fixed fallback below.
                        oConn.TokenExpiry = new DateTime(tickValue);
                    }
                    else
                        oConn.TokenExpiry = new DateTime(1900, 1, 1);

                    if (asPipedVariables.Length > 17)
                    {
                        // BRIROLIN is the last field the builder writes, so any extra trailing
                        // fields are ignored.
                        bool.TryParse(asPipedVariables[17].Replace("BRIROLIN=", ""), out bParsed);
                        oConn.Brirolin = bParsed;
                    }
                    else
                        oConn.Brirolin = false;

                }
            }

            return oConn;
        }

        /// <summary>
        /// The environment arrives cast by numeric value from the caller's enum. It matches Live or
        /// Test only when the two enums use the same numbers for them.
        /// </summary>
        string GetPublicWebserviceURLPrefix(SOLRITRAConnection.EnvironmentRunningFrom nEnvironment, LocationURLs URLs)
        {
            string sURL = "";
            switch (nEnvironment)
            {
                case SOLRITRAConnection.EnvironmentRunningFrom.Live:
                    sURL = URLs.LiveURL;
                    break;
                case SOLRITRAConnection.EnvironmentRunningFrom.Test:
                    sURL = URLs.TestURL;
                    break;
                default:
                    sURL = URLs.LiveURL;
                    break;
            }

            return sURL;
        }

        string GetPublicWebserviceURLEndPart(PublicServiceType nPublicServiceType)
        {
            // Reporting, and any value with no case, such as an out-of-range cast, fall to the
            // ServiceLibrary path, the same as Public.
            switch (nPublicServiceType)
            {
                case PublicServiceType.Public:
                    return "/SOLRITRAPublicService.ServiceLibrary.svc";
                case PublicServiceType.POS:
                    return "/SOLRITRAPublicService.PosService.svc";
                case PublicServiceType.Kiosk:
                    return "/SOLRITRAPublicService.KioskService.svc";
                case PublicServiceType.Boomgate:
                    return "/SOLRITRAPublicService.BoomgateService.svc";
                case PublicServiceType.DataMining:
                    return "/SOLRITRAPublicService.DataMining.svc";
                case PublicServiceType.FIFO:
                    return "/SOLRITRAPublicService.Fifo.svc";
                default:
                    return "/SOLRITRAPublicService.ServiceLibrary.svc";
            }
        }
    }
}
