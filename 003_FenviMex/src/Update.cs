/*
 * Checks a remote service for the latest version of a product, downloads the package when it is
 * newer than the running version, and installs it by stopping a process, unzipping over a folder
 * and restarting the process. Version lookup goes through GetUpdateProductVersion, which either
 * issues an HTTP GET and parses an XML reply or calls a SOAP client, depending on ProductId.
 * IsUpdateRequired then compares dotted version strings number by number. CheckAndDownloadUpdate
 * saves the package and rejects it when its MD5 hash differs from the reported one. PerformUpdate
 * takes the path that call produced and runs stop and start scripts around the extraction.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xceed.FileSystem;
using Xceed.Zip;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FenviMex
{
    public class Update
    {
        /// <summary>
        /// Sent to both lookup APIs; IsValidRequest treats zero or negative values as invalid.
        /// </summary>
        private int _ClientId;
        /// <summary>
        /// Selects which lookup API is called, and the reply's ProductId must equal it or
        /// IsUpdateRequired reports no update.
        /// </summary>
        private modGlobal.ProductID _ProductId;
        /// <summary>
        /// Used as the download folder whenever DownloadUpdate gets a blank downloadBasePath.
        /// </summary>
        private string _InstallationPath;
        private string _SOLRITRAVersion;
        /// <summary>
        /// Passed only to the SOAP lookup, and no constructor argument sets it, so it stays false
        /// unless the property is assigned.
        /// </summary>
        private bool _IncludeBetaVersions;
        /// <summary>
        /// Composite format string whose {0} placeholder receives ClientId; it is appended to the
        /// base API URL in GetUpdateProductVersionNew.
        /// </summary>
        private string _BaseURLPath;
        public int ClientId
        {
            get
            {
                return _ClientId;
            }
            set
            {
                _ClientId = value;
            }
        }

        public modGlobal.ProductID ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                _ProductId = value;
            }
        }

        public string InstallationPath
        {
            get
            {
                return _InstallationPath;
            }
            set
            {
                _InstallationPath = value;
            }
        }

        public string SOLRITRAVersion
        {
            get
            {
                return _SOLRITRAVersion;
            }
            set
            {
                _SOLRITRAVersion = value;
            }
        }

        public bool IncludeBetaVersions
        {
            get
            {
                return _IncludeBetaVersions;
            }
            set
            {
                _IncludeBetaVersions = value;
            }
        }

        public string BaseURLPath
        {
            get
            {
                return _BaseURLPath;
            }
            set
            {
                _BaseURLPath = value;
            }
        }
        /// <summary>
        /// The zip licence key is assigned through a static property, so each construction sets it
        /// for the whole process. BaseURLPath is overwritten here, so a custom path must be
        /// assigned after construction.
        /// </summary>
        public Update(int clientId, modGlobal.ProductID productId, string installationPath, string solritraVersion = "10.0.0.0")
        {
            ClientId = clientId;
            ProductId = productId;
            InstallationPath = installationPath;
            SOLRITRAVersion = solritraVersion;
            Xceed.Zip.Licenser.LicenseKey = "YOUR-XCEED-ZIP-LICENSE-KEY";

            BaseURLPath = "/api/PrintClientUpdate/GetLatestProductVersion?ClientId={0}";
        }

        /// <summary>
        /// Returns true only when the lookup succeeds and IsUpdateRequired agrees; lookup failures
        /// reach the caller as exceptions rather than as false.
        /// </summary>
        public bool CheckUpdate(string currentVersion, string BaseAPIUrl)
        {
            bool result = false;

            try
            {
                var productVersion = GetUpdateProductVersion(BaseAPIUrl);

                if (IsUpdateRequired(currentVersion, productVersion))
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// filename is assigned only when an update is required, so otherwise it keeps the caller's
        /// value. The result is true only if the validated package exists on disk, and a hash
        /// mismatch throws from DownloadUpdate.
        /// </summary>
        public bool CheckAndDownloadUpdate(string currentVersion, ref string filename, string BaseAPIUrl, string downloadBasePath = "")
        {
            bool result = false;

            try
            {
                var productVersion = GetUpdateProductVersion(BaseAPIUrl);

                if (IsUpdateRequired(currentVersion, productVersion))
                {
                    filename = DownloadUpdate(productVersion, downloadBasePath);
                    result = File.Exists(filename);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Steps run in a fixed order: validate arguments, stop the process, extract the package
        /// over destinationPath, delete the package, start the process. The result is true only
        /// when extraction produced at least one file and the start step returned. A failed stop or
        /// start check throws instead of returning false.
        /// </summary>
        public bool PerformUpdate(string filename, string destinationPath, string processName, string startScriptPath, string stopScriptPath, bool skipStartCheck)
        {
            bool result = false;

            if (string.IsNullOrWhiteSpace(processName))
            {
                throw new Exception("Process name is required");
            }

            if (!File.Exists(startScriptPath))
            {
                throw new Exception("Start script is required and must exist");
            }

            if (!File.Exists(stopScriptPath))
            {
                throw new Exception("Stop script is required and must exist");
            }

            // destination path must exist
            if (!Directory.Exists(destinationPath))
            {
                throw new Exception("Destination path is required and must exist");
            }

            // The process is stopped before extraction because its files are overwritten in place.
            if (IsProcessRunning(processName))
            {
                StopProcess(processName, stopScriptPath);
                Console.WriteLine("Process has been stopped: " + processName);
            }
            else
            {
                Console.WriteLine("Process isn't running: " + processName);
            }

            // perform file copy
            if (ExtractFiles(filename, destinationPath))
            {
                try
                {
                    // A failed delete is ignored, so a locked package doesn't turn a completed
                    // install into a failure.
                    File.Delete(filename);
                }
                catch (Exception)
                {
                }
                result = true;
            }

            // start process
            if (!StartProcess(processName, startScriptPath, skipStartCheck))
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Unless skipStartCheck is set, waits up to five one-second sleeps for the script itself
        /// to exit, then looks the target up by name and throws if it isn't running. The only
        /// non-exception result is true, so failures reach PerformUpdate as exceptions.
        /// </summary>
        private bool StartProcess(string processName, string startScriptPath, bool skipStartCheck)
        {
            using Process process = Process.Start(startScriptPath);

            if (!skipStartCheck)
            {
                int counter = 0;
                while (!process.HasExited && counter < 5)
                {
                    System.Threading.Thread.Sleep(1000);
                    counter++;
                }

                if (!IsProcessRunning(processName))
                {
                    throw new Exception("Unable to start process");
                }
            }

            return true;
        }
        /// <summary>
        /// Opens sourceFilename as a zip archive and copies each file entry into destinationPath
        /// with the replace flag set. Returns true if at least one copied item exists afterwards,
        /// and false for a missing source or an archive that yields no copied files.
        /// </summary>
        private bool ExtractFiles(string sourceFilename, string destinationPath)
        {
            bool result = false;

            if (File.Exists(sourceFilename))
            {
                DiskFolder parent = new DiskFolder(destinationPath);
                DiskFile diskFile = new DiskFile(sourceFilename);
                ZipArchive zArchive = new ZipArchive(diskFile);

                AbstractFile[] files = zArchive.GetFiles(false);

                for (int i = 0, loopTo = files.Length - 1; i <= loopTo; i++)
                {
                    FileSystemItem newItem = files[i].CopyTo(parent, true);

                    if (newItem != null && newItem.Exists)
                    {
                        result = true;
                    }
                }

                diskFile = null;
            }

            return result;
        }

        /// <summary>
        /// Runs the stop script and waits up to about five seconds for that script to exit. If a
        /// process with the name is still present after that wait, it throws, including when the
        /// target simply takes longer to shut down.
        /// </summary>
        private void StopProcess(string processName, string stopScriptPath)
        {
            using Process stopProcess = Process.Start(stopScriptPath);

            var counter = 0;
            while (!stopProcess.HasExited && counter < 5)
            {
                System.Threading.Thread.Sleep(1000);
                counter++;
            }

            if (IsProcessRunning(processName))
            {
                throw new Exception("Unable to stop process");
            }
        }
        private bool IsProcessRunning(string processName)
        {
            return GetProcess(processName) != null;
        }

        /// <summary>
        /// Process.GetProcessesByName matches the name without its ".exe" extension. Only the first
        /// match is returned, but any match at all makes IsProcessRunning true.
        /// </summary>
        private Process GetProcess(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);

            if (processes is null || processes.Length == 0)
            {
                return null;
            }
            else
            {
                return processes[0];
            }
        }
        /// <summary>
        /// The local file name is the last path segment of Location; for example, a location ending
        /// in "/pkg/client.zip" with a blank downloadBasePath becomes "client.zip" inside
        /// InstallationPath. A file already at that path is reused without downloading. The hash
        /// check still runs on it, so a stale or partial file is deleted and the method throws. The
        /// next call then downloads the file again.
        /// </summary>
        private string DownloadUpdate(SOLRITRAUpdateProductVersion updateProductVersion, string downloadBasePath = "")
        {
            string filename = Path.GetFileName(updateProductVersion.Location);
            var destination = downloadBasePath;

            if (string.IsNullOrWhiteSpace(destination))
            {
                destination = InstallationPath;
            }

            string fullDestination = Path.Combine(destination, filename);

            if (!File.Exists(fullDestination))
            {
                var d = new Downloader();
                d.Download(updateProductVersion.Location, fullDestination, false, false);
            }

            // run md5 verification and fail if they don't match
            if (modGlobal.GenerateMD5Hash(fullDestination) != updateProductVersion.MD5Hash)
            {
                try
                {
                    File.Delete(fullDestination);

                }
                catch (Exception)
                {
                }

                throw new Exception("Download failed validation");
            }

            return fullDestination;
        }

        /// <summary>
        /// Throws on the first failed check instead of returning false, so true is the only value
        /// it returns.
        /// </summary>
        private bool IsValidRequest()
        {
            if (ClientId <= 0)
            {
                throw new Exception("Invalid Client Id");
            }

            if (string.IsNullOrWhiteSpace(InstallationPath) || !Directory.Exists(InstallationPath))
            {
                throw new Exception("Installation Path must exist");
            }

            return true;
        }

        /// <summary>
        /// Builds a SOAP client with a basic HTTP binding at BaseAPIUrl. It sends the product id as
        /// an integer, the client id as a string, the beta flag and SOLRITRAVersion.
        /// </summary>
        private SOLRITRAUpdateProductVersion GetUpdateProductVersionOld(string BaseAPIUrl)
        {
            var client = new FenviMexServices.FenviMexServicesSoapClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(BaseAPIUrl));
            SOLRITRAUpdateProductVersion productVersion = client.GetLatestProductVersion((int)ProductId, ClientId.ToString(), IncludeBetaVersions, SOLRITRAVersion);
            return productVersion;
        }

        /// <summary>
        /// Only SOLRITRAPrintClient uses the HTTP and XML route; every other product goes through
        /// the SOAP client.
        /// </summary>
        private SOLRITRAUpdateProductVersion GetUpdateProductVersion(string BaseAPIUrl)
        {
            SOLRITRAUpdateProductVersion productVersion = null;

            try
            {
                if (ProductId == modGlobal.ProductID.SOLRITRAPrintClient)
                {
                    productVersion = GetUpdateProductVersionNew(BaseAPIUrl);
                }
                else
                {
                    productVersion = GetUpdateProductVersionOld(BaseAPIUrl);
                }
            }
            catch (Exception)
            {
                // not going to handle here, handle in client app
                throw;
            }

            return productVersion;
        }

        /// <summary>
        /// Builds the URL by appending the formatted BaseURLPath to BaseAPIUrl; ClientId 42 gives a
        /// query ending "ClientId=42". The call blocks on the task results and parses the body
        /// without checking the status code. Each field is read from a child element in the reply's
        /// data-contract namespace. A missing element throws when its Value is read, and a
        /// non-numeric ProductId throws in Conversions.ToInteger.
        /// </summary>
        private SOLRITRAUpdateProductVersion GetUpdateProductVersionNew(string BaseAPIUrl)
        {
            // New API Logic

            SOLRITRAUpdateProductVersion productVersion = null;

            try
            {
                using HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "text/xml");

                string url = BaseAPIUrl + string.Format(BaseURLPath, ClientId);

                Task<HttpResponseMessage> response = client.GetAsync(url);
                using HttpResponseMessage responseMessage = response.Result;
                var resultResponse = responseMessage.Content.ReadAsStringAsync().Result;

                XElement xmlTree = XElement.Parse(resultResponse);
                var ns = (XNamespace)"http://schemas.datacontract.org/2004/07/SOLRITRAPrint.Models";

                productVersion = new SOLRITRAUpdateProductVersion();
                productVersion.Location = xmlTree.Element(ns + "Location").Value;
                productVersion.MD5Hash = xmlTree.Element(ns + "MD5Hash").Value;
                productVersion.ProductId = Conversions.ToInteger(xmlTree.Element(ns + "ProductId").Value);
                productVersion.VersionNumber = xmlTree.Element(ns + "VersionNumber").Value;
                productVersion.VersionNumberLong = xmlTree.Element(ns + "VersionNumberLong").Value;
            }
            catch (Exception)
            {
                // not going to handle here, handle in client app
                throw;
            }

            return productVersion;
        }

        /// <summary>
        /// Reports no update for a blank current version, a null reply, a reply for another product
        /// or a blank Location. Otherwise it decides from VersionNumber alone, and
        /// VersionNumberLong plays no part.
        /// </summary>
        private bool IsUpdateRequired(string currentVersion, SOLRITRAUpdateProductVersion updateVersion)
        {
            bool result = true;

            if (string.IsNullOrWhiteSpace(currentVersion) 
                || updateVersion == null 
                || updateVersion.ProductId != (int)ProductId 
                || string.IsNullOrWhiteSpace(updateVersion.Location))
            {
                result = false;
            }
            else
            {
                result = IsVersionHigher(currentVersion, updateVersion.VersionNumber);
            }

            return result;
        }

        /// <summary>
        /// Compares segment by segment as integers across the longer of the two arrays, stopping at
        /// the first difference. For example, current "10.0.2" against update "10.0.10" compares 10
        /// with 2 in the third segment and returns true. "1.2" against "1.2.0" is equal throughout
        /// and returns false.
        /// </summary>
        private bool IsVersionHigher(string currentVersion, string updateVersion)
        {
            bool result = false;

            var currentVersionArray = currentVersion.Split('.');
            var updateVersionArray = updateVersion.Split('.');

            // Check all compared indexes
            for (int i = 0, loopTo = Math.Max(updateVersionArray.Length, currentVersionArray.Length) - 1; i <= loopTo; i++)
            {
                var relation = GetValue(updateVersionArray, i).CompareTo(GetValue(currentVersionArray, i));

                // Newer Version Found
                if (relation > 0)
                {
                    result = true;
                    break;
                }

                // existing version is newer
                if (relation < 0)
                {
                    result = false;
                    break;
                }

                // equal so far
            }

            return result;
        }

        /// <summary>
        /// Returns 0 for an index past the end and for text that doesn't parse, because TryParse
        /// sets value to 0 on failure. Missing segments and non-numeric segments therefore compare
        /// as zero.
        /// </summary>
        private int GetValue(string[] arrStrings, int i)
        {
            var value = 0;

            if (arrStrings != null && arrStrings.Length > i)
            {
                int.TryParse(arrStrings[i], out value);
            }

            return value;
        }

        /// <summary>
        /// Carries one lookup result, either filled from the XML reply or returned by the SOAP
        /// client. Location is the download address whose final segment names the local file, and
        /// MD5Hash is checked against the downloaded file.
        /// </summary>
        public class SOLRITRAUpdateProductVersion
        {

            private int _ProductId;

            private string _VersionNumber;

            private string _VersionNumberLong;

            private string _Location;

            private string _MD5Hash;

            public SOLRITRAUpdateProductVersion() : base()
            {
            }

            public int ProductId
            {
                get
                {
                    return _ProductId;
                }
                set
                {
                    _ProductId = value;
                }
            }

            public string VersionNumber
            {
                get
                {
                    return _VersionNumber;
                }
                set
                {
                    _VersionNumber = value;
                }
            }

            public string VersionNumberLong
            {
                get
                {
                    return _VersionNumberLong;
                }
                set
                {
                    _VersionNumberLong = value;
                }
            }

            public string Location
            {
                get
                {
                    return _Location;
                }
                set
                {
                    _Location = value;
                }
            }

            public string MD5Hash
            {
                get
                {
                    return _MD5Hash;
                }
                set
                {
                    _MD5Hash = value;
                }
            }
        }
    }
}
