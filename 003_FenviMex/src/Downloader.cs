using System;
using System.IO;
using System.Net.Http;

namespace FenviMex
{
    /// <summary>
    /// Downloads a file over HTTP to a local path.
    /// </summary>
    public class Downloader
    {
        /// <summary>
        /// Saves the body of url to destinationFile; throws when the server answers with an error.
        /// An existing file is replaced only when overwrite is set. With showProgress the size
        /// saved is printed.
        /// </summary>
        public void Download(string url, string destinationFile, bool overwrite, bool showProgress)
        {
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = client.GetAsync(url).Result)
            {
                response.EnsureSuccessStatusCode();
                using (FileStream file = new FileStream(destinationFile, overwrite ? FileMode.Create : FileMode.CreateNew))
                {
                    response.Content.CopyToAsync(file).Wait();
                    if (showProgress)
                    {
                        Console.WriteLine("Downloaded " + file.Length + " bytes to " + destinationFile);
                    }
                }
            }
        }
    }
}
