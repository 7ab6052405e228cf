/*
 * Exercises the FenviMex updater: the console entry point modGlobal.Main, the input checks of
 * Update.PerformUpdate, the MD5 helper, and CheckUpdate and CheckAndDownloadUpdate against an
 * in-process UpdateServer that serves zip packages from a temp folder. Each test gets a fresh temp
 * directory, which Dispose deletes. Helpers build zips, write executable shell scripts and capture
 * console output. The assembly attribute runs tests one at a time, so the Console.Out swap in Run
 * cannot catch output from another test. The update test needs a Unix shell with sleep, pgrep and
 * pkill.
 */
using FenviMex;
using FenviMexUpdateServer;
using Microsoft.AspNetCore.Builder;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLRITRA.Tests
{
    public class FenviMexTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own directory.
        /// </summary>
        readonly string dir = Directory.CreateTempSubdirectory("fenvimex").FullName;

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Each entry holds "content of " plus its name, which tests read back to prove extraction.
        /// Parent folders are created first, and the path is returned for inline use.
        /// </summary>
        string Zip(string path, params string[] names)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
            foreach (var name in names)
                using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                    writer.Write("content of " + name);
            return path;
        }

        /// <summary>
        /// Writes a sh script and makes it user-executable so Process.Start can run it directly.
        /// The Unix file mode call ties this to Unix hosts.
        /// </summary>
        string Script(string name, string body)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            return path;
        }

        /// <summary>
        /// Swaps Console.Out for a buffer during the action and restores it in finally, even when
        /// the action throws.
        /// </summary>
        static string Run(Action action)
        {
            var output = new StringWriter();
            var old = Console.Out;
            Console.SetOut(output);
            try { action(); } finally { Console.SetOut(old); }
            return output.ToString();
        }

        [Fact]
        public void Main_PerformsTheUpdate()
        {
            // A copy of sleep under its own name stands for the updated program; the shell that
            // starts it reaps it once the stop script kills it.
            string name = "fmx" + Environment.ProcessId;
            string program = Path.Combine(dir, name);
            File.Copy("/bin/sleep", program);
            string install = Directory.CreateDirectory(Path.Combine(dir, "install")).FullName;
            string zip = Zip(Path.Combine(dir, "update.zip"), "app.cfg", "readme.txt");
            // Starts the copy in the background with its output dropped, then polls until pgrep
            // sees it, so Main finds the process running.
            string start = Script("start.sh", $"sh -c \"{program} 60; true\" >/dev/null 2>&1 &\nwhile ! pgrep -x {name} >/dev/null; do sleep 0.1; done");
            // Kills every process of that name and waits until none is left.
            string stop = Script("stop.sh", $"pkill -x {name}\nwhile pgrep -x {name} >/dev/null; do sleep 0.1; done");
            Process.Start(start).WaitForExit();

            try
            {
                // The first three positions are ClientId, ProductId and InstallPath, as the usage
                // text names them. After those come the package zip, the process name, the start
                // and stop scripts, and a final flag.
                string output = Run(() => modGlobal.Main(new[] { "1", "16", install, zip, name, start, stop, "false" }));
                Assert.Contains("Process has been stopped: " + name, output);
                Assert.Contains("Update Succeeded", output);
                Assert.Equal("content of app.cfg", File.ReadAllText(Path.Combine(install, "app.cfg")));
                Assert.True(File.Exists(Path.Combine(install, "readme.txt")));
                // The package zip is deleted once it has been unpacked.
                Assert.False(File.Exists(zip));
                // The update ran the start script again, so the process exists afterwards.
                Assert.NotEmpty(Process.GetProcessesByName(name));
            }
            finally
            {
                // Stops the copy the update restarted, so no process outlives the test.
                Process.Start(stop).WaitForExit();
            }
        }

        [Fact]
        public void Main_WithTooFewArguments_PrintsUsageAndEchoes()
        {
            string output = Run(() => modGlobal.Main(new[] { "1", "16" }));
            Assert.StartsWith("Insufficient arguments. Expects: ClientId, ProductId, InstallPath", output);
            // The given arguments are echoed back, here the client and product as "1: 16".
            Assert.Contains("1: 16", output);
        }

        [Fact]
        public void PerformUpdate_RequiresEachInput()
        {
            var update = new Update(1, modGlobal.ProductID.SOLRITRAPrintClient, dir);
            string script = Script("ok.sh", "true"), missing = Path.Combine(dir, "missing.sh");
            // Each call breaks one input. A process name of only a space counts as missing.
            Assert.Equal("Process name is required", Assert.Throws<Exception>(() => update.PerformUpdate("u.zip", dir, " ", script, script, true)).Message);
            Assert.Equal("Start script is required and must exist", Assert.Throws<Exception>(() => update.PerformUpdate("u.zip", dir, "p", missing, script, true)).Message);
            Assert.Equal("Stop script is required and must exist", Assert.Throws<Exception>(() => update.PerformUpdate("u.zip", dir, "p", script, missing, true)).Message);
            Assert.Equal("Destination path is required and must exist", Assert.Throws<Exception>(() => update.PerformUpdate("u.zip", Path.Combine(dir, "nowhere"), "p", script, script, true)).Message);
        }

        [Fact]
        public void GenerateMD5Hash_IsUppercaseHex()
        {
            string file = Path.Combine(dir, "abc.txt");
            File.WriteAllText(file, "abc");
            // The MD5 of "abc", expected in uppercase hex with no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", modGlobal.GenerateMD5Hash(file));
        }

        WebApplication StartServer(out string url)
        {
            // Packages live at packages/productId/version.zip. The tests show that 16 serves the
            // print client and 3 serves SOLRITRA.
            string packages = Path.Combine(dir, "packages");
            Zip(Path.Combine(packages, "16", "2.9.0.zip"), "a.txt");
            // 2.10.1 must rank above 2.9.0, so versions compare by number part by part, not as
            // text.
            Zip(Path.Combine(packages, "16", "2.10.1.zip"), "a.txt");
            Zip(Path.Combine(packages, "3", "10.2.0.zip"), "b.txt");
            Zip(Path.Combine(packages, "3", "10.3.0-beta.zip"), "b.txt");
            int port = TestPorts.Free();
            var app = UpdateServer.Create(port, packages);
            app.StartAsync().Wait();
            url = "http://127.0.0.1:" + port;
            return app;
        }

        [Fact]
        public void CheckUpdate_AsksTheRestApiForThePrintClient()
        {
            var app = StartServer(out string url);
            try
            {
                var update = new Update(1, modGlobal.ProductID.SOLRITRAPrintClient, dir);
                // 2.9.5 is older than 2.10.1, so an update exists. 2.10.1 is current and 2.11 is
                // newer, so neither of those gets one.
                Assert.True(update.CheckUpdate("2.9.5", url));
                Assert.False(update.CheckUpdate("2.10.1", url));
                Assert.False(update.CheckUpdate("2.11", url));
            }
            finally { app.StopAsync().Wait(); }
        }

        [Fact]
        public void CheckAndDownloadUpdate_AsksTheSoapServiceAndVerifiesTheDownload()
        {
            var app = StartServer(out string url);
            try
            {
                var update = new Update(1, modGlobal.ProductID.SOLRITRA, dir);
                string filename = "";
                // From 10.1.9, the newest non-beta package, 10.2.0, is downloaded into dir, and
                // its path comes back through filename.
                Assert.True(update.CheckAndDownloadUpdate("10.1.9", ref filename, url, dir));
                Assert.Equal(Path.Combine(dir, "10.2.0.zip"), filename);
                Assert.Equal("content of b.txt", new StreamReader(ZipFile.OpenRead(filename).GetEntry("b.txt").Open()).ReadToEnd());

                // With betas allowed, 10.3.0-beta counts as newer than 10.2.0.
                update.IncludeBetaVersions = true;
                Assert.True(update.CheckAndDownloadUpdate("10.2.0", ref filename, url, dir));
                Assert.Equal(Path.Combine(dir, "10.3.0-beta.zip"), filename);

                // A file already there that is not the package fails the MD5 check and is removed.
                File.WriteAllText(Path.Combine(dir, "2.10.1.zip"), "not the package");
                var printClient = new Update(1, modGlobal.ProductID.SOLRITRAPrintClient, dir);
                // The print client on 2.0 wants 2.10.1.zip, finds the planted file, and throws
                // plain Exception.
                Assert.Equal("Download failed validation", Assert.Throws<Exception>(() => printClient.CheckAndDownloadUpdate("2.0", ref filename, url, dir)).Message);
                Assert.False(File.Exists(Path.Combine(dir, "2.10.1.zip")));
            }
            finally { app.StopAsync().Wait(); }
        }

        [Fact]
        public void CheckUpdate_IgnoresARecordForAnotherProduct()
        {
            // A bare HttpListener answers one request with a single data-contract record, so the
            // client's product check is tested apart from UpdateServer.
            int port = TestPorts.Free();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var answer = Task.Run(() =>
            {
                var context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("<V xmlns=\"http://schemas.datacontract.org/2004/07/SOLRITRAPrint.Models\"><Location>http://x/9.zip</Location><MD5Hash>00</MD5Hash><ProductId>3</ProductId><VersionNumber>9.0</VersionNumber><VersionNumberLong>9</VersionNumberLong></V>");
                context.Response.OutputStream.Write(body);
                context.Response.Close();
            });
            // The record offers 9.0 to a client on 1.0, yet CheckUpdate returns false because the
            // record's ProductId is 3 and not the print client.
            Assert.False(new Update(1, modGlobal.ProductID.SOLRITRAPrintClient, dir).CheckUpdate("1.0", $"http://127.0.0.1:{port}"));
            // Waits for the answering task so the listener is not disposed while it is still
            // writing.
            answer.Wait();
        }
    }
}
