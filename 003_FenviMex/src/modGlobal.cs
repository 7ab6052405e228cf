using System;
using Microsoft.VisualBasic.CompilerServices;

namespace FenviMex
{
    public static class modGlobal
    {
        /// <summary>
        /// Main Entry Point
        /// </summary>
        /// <param name="args">ClientId, ProductId, InstallPath, Filename, ProcessName, StartScriptPath, StopScriptPath, Skip StartCheck</param>
        [STAThread]
        public static void Main(string[] args)
        {
            // At least eight arguments are required; with fewer, nothing runs and each argument
            // received is echoed with its index to show what was passed.
            if (args.Length >= 8)
            {
                bool blnKeepOpen = false;
                // The ninth argument is optional; any further arguments are ignored.
                // Conversions.ToBoolean throws if the text is not a boolean or number, and that
                // throw is not caught here.
                if (args.Length > 8) blnKeepOpen = Conversions.ToBoolean(args[8]);

                Main(ClientId: Conversions.ToInteger(args[0]), ProductId: Conversions.ToInteger(args[1]), InstallPath: args[2], Filename: args[3], ProcessName: args[4], StartScriptPath: args[5], StopScriptPath: args[6], SkipStartCheck: Conversions.ToBoolean(args[7]), KeepOpen: blnKeepOpen);
            }
            else
            {
                Console.WriteLine("Insufficient arguments. Expects: ClientId, ProductId, InstallPath, Filename, ProcessName, StartScriptPath, StopScriptPath, SkipStartCheck. Optional: KeepOpen");
                for (int n = 0; n <= (args.Length - 1); n++)
                {
                    Console.WriteLine(n.ToString() + ": " + args[n]);
                }
            }
        }

        /// <summary>
        /// Alternate entry point that allows keep open
        /// </summary>
        /// <param name="ClientId">The id of the client</param>
        /// <param name="ProductId">The id of the product being updated</param>
        /// <param name="InstallPath">The local install path</param>
        /// <param name="Filename">The local filename of the product</param>
        /// <param name="ProcessName">The local process name</param>
        /// <param name="StartScriptPath">The local path to the start script</param>
        /// <param name="StopScriptPath">The local path to the stop script</param>
        /// <param name="SkipStartCheck">Skip testing the integrity of the starter files</param>
        /// <param name="KeepOpen">Wait for input before closing</param>
        public static void Main(int ClientId, int ProductId, string InstallPath, string Filename, string ProcessName, string StartScriptPath, string StopScriptPath, bool SkipStartCheck, bool KeepOpen = false)
        {
            // Any exception from the update is reported as its message only, and execution still
            // reaches the keep-open prompt.
            try
            {
                Console.WriteLine("Parameters: " + ClientId.ToString() + " " + ProductId.ToString() + " " + InstallPath + " " + Filename + " " + ProcessName + " " + StartScriptPath + " " + StopScriptPath + "  " + SkipStartCheck.ToString());
                // The integer is cast to ProductID without range checking, so a value with no
                // named member, such as 14, still passes through.
                Update oUpdate = new Update(ClientId, (ProductID)ProductId, InstallPath, "");
                if (oUpdate.PerformUpdate(Filename, InstallPath, ProcessName, StartScriptPath, StopScriptPath, SkipStartCheck) == true)
                {
                    Console.WriteLine("Update Succeeded");
                }
                else
                {
                    Console.WriteLine("Update Failed");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (KeepOpen == true)
            {
                Console.WriteLine("Press Any Key To Close");
                // ReadLine waits for Enter rather than any key.
                Console.ReadLine();
            }
        }

        /// <summary>
        /// Values 14 and 15 are not defined; the numbers must match those used by the update
        /// service, so existing members should keep their values.
        /// </summary>
        public enum ProductID : int
        {
            /// <summary>Not set</summary>
            NotSet = -1,
            /// <summary>The Auto update</summary>
            FenviMex = 1,
            /// <summary>The ibackup</summary>
            iBackup = 2,
            /// <summary>The SOLRITRA application</summary>
            SOLRITRA = 3,
            /// <summary>The SOLRITRA help files</summary>
            SOLRITRAHelp = 4,
            /// <summary>The australian postcodes</summary>
            PostCodes_AU = 5,
            /// <summary>Crystal Reports</summary>
            CrystalReports = 6,
            /// <summary>SOLRITRA Tools</summary>
            SOLRITRATools = 7,
            /// <summary>The Framework</summary>
            Framework2 = 8,
            /// <summary>The Postcodes uk</summary>
            Postcodes_UK = 9,
            /// <summary>The SOLRITRA service application</summary>
            SOLRITRAService = 10,
            /// <summary>The SOLRITRA service client apps (webservice, printservice), service controller</summary>
            SOLRITRAServiceClient = 11,
            /// <summary>The quest integration interface program</summary>
            QuestInterface = 12,
            /// <summary>The Quest client machines</summary>
            QuestClient = 13,
            /// <summary>The SOLRITRA printing client app</summary>
            SOLRITRAPrintClient = 16,
            /// <summary>The SOLRITRA MFI processor</summary>
            RMSMFIProcessor = 17,
        }

        /// <summary>
        /// Returns the MD5 of the file contents as an uppercase hex string for integrity checks.
        /// </summary>
        public static string GenerateMD5Hash(string sFilename)
        {
            string sMD5Hash = "";

            try
            {
                // The file is opened read-only with shared read access, so another process may
                // read it while it is hashed, but one holding it open for writing makes this open
                // fail.
                System.IO.FileStream oFS = new System.IO.FileStream(sFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 32768);
                System.Security.Cryptography.MD5CryptoServiceProvider oMD5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();

                byte[] ArrayValue;
                try
                {
                    ArrayValue = oMD5Hasher.ComputeHash(oFS);
                }
                finally
                {
                    //Close The File
                    oFS.Close();
                }
                oFS = null;

                //Build The String
                System.Text.StringBuilder sReturnValue = new System.Text.StringBuilder();
                string sTemp = "";

                int i;
                for (i = 0; i <= ArrayValue.Length - 1; i++)
                {
                    // "X" gives one or two hex digits per byte, so single digits are zero-padded
                    // to keep every byte two characters wide; a 16-byte MD5 always yields 32
                    // uppercase characters, e.g. byte 10 becomes "0A", not "A".
                    sTemp = ArrayValue[i].ToString("X");
                    if (sTemp.Length == 1)
                    {
                        sTemp = "0" + sTemp;
                    }
                    sReturnValue.Append(sTemp);
                }
                sMD5Hash = sReturnValue.ToString();
                sReturnValue = null;
            }
            catch (Exception)
            {
                // Any failure, such as a missing or locked file, is rethrown to the caller, so an
                // empty string is never returned for a bad file.
                throw;
            }

            return sMD5Hash;
        }
    }
}
