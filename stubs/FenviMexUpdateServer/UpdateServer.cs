// STAND-IN: replaces the FenviMex update server, which can't be had here. It serves packages from
// a folder laid out as <productId>/<version>.zip (a beta is <version>-beta.zip): the print
// client's REST record, the SOAP GetLatestProductVersion answer, and the package files.
// Start: dotnet run --project stubs/FenviMexUpdateServer -- <port> <packagesFolder>
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace FenviMexUpdateServer
{
    public static class UpdateServer
    {
        const int PrintClient = 16;
        static readonly XNamespace RestNs = "http://schemas.datacontract.org/2004/07/SOLRITRAPrint.Models";
        static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace ServiceNs = "http://updates.vendor.example/FenviMexServices/WebService/CFenviMexServices";

        public static void Main(string[] args)
        {
            Create(int.Parse(args[0]), args[1]).Run();
        }

        public static WebApplication Create(int port, string packagesFolder)
        {
            string root = Path.GetFullPath(packagesFolder);
            string baseUrl = "http://127.0.0.1:" + port;
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls(baseUrl);
            var app = builder.Build();

            app.MapGet("/api/PrintClientUpdate/GetLatestProductVersion", (int ClientId) =>
            {
                var fields = Latest(root, baseUrl, PrintClient, false);
                if (fields == null)
                    return Results.NotFound();
                return Results.Content(new XElement(RestNs + "ProductVersion", fields.Select(f => new XElement(RestNs + f.Name, f.Value))).ToString(), "text/xml");
            });

            app.MapPost("/", async (HttpRequest request) =>
            {
                var call = (await XDocument.LoadAsync(request.Body, LoadOptions.None, default)).Descendants(ServiceNs + "GetLatestProductVersion").Single();
                var fields = Latest(root, baseUrl, (int)call.Element(ServiceNs + "nProduct"), (bool)call.Element(ServiceNs + "bIncludeBetaVersions"));
                var result = new XElement(ServiceNs + "GetLatestProductVersionResult");
                if (fields == null)
                    result = null;
                else
                    result.Add(fields.Select(f => new XElement(ServiceNs + f.Name, f.Value)));
                var envelope = new XElement(SoapNs + "Envelope", new XElement(SoapNs + "Body", new XElement(ServiceNs + "GetLatestProductVersionResponse", result)));
                return Results.Content(envelope.ToString(), "text/xml; charset=utf-8");
            });

            app.MapGet("/packages/{product}/{file}", (string product, string file) =>
            {
                string path = Path.Combine(root, product, Path.GetFileName(file));
                return File.Exists(path) ? Results.File(path, "application/zip") : Results.NotFound();
            });
            return app;
        }

        /// <summary>
        /// The record of the product's highest version, comparing version parts as numbers; betas
        /// only when asked for. Null when the product has no package.
        /// </summary>
        static (string Name, string Value)[] Latest(string root, string baseUrl, int product, bool includeBeta)
        {
            string folder = Path.Combine(root, product.ToString());
            if (!Directory.Exists(folder))
                return null;
            string latest = Directory.GetFiles(folder, "*.zip")
                .Where(f => includeBeta || !f.EndsWith("-beta.zip"))
                .OrderByDescending(f => Path.GetFileNameWithoutExtension(f).Replace("-beta", ""), Comparer<string>.Create(CompareVersions))
                .FirstOrDefault();
            if (latest == null)
                return null;
            string version = Path.GetFileNameWithoutExtension(latest).Replace("-beta", "");
            using var stream = File.OpenRead(latest);
            // In the order the SOAP client's serializer reads them; the REST client reads by name.
            return new[]
            {
                ("ProductId", product.ToString()),
                ("VersionNumber", version),
                ("VersionNumberLong", string.Join(".", version.Split('.').Select(p => p.PadLeft(4, '0')))),
                ("Location", baseUrl + "/packages/" + product + "/" + Path.GetFileName(latest)),
                ("MD5Hash", Convert.ToHexString(MD5.HashData(stream)))
            };
        }

        static int CompareVersions(string a, string b)
        {
            int[] x = a.Split('.').Select(int.Parse).ToArray(), y = b.Split('.').Select(int.Parse).ToArray();
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                int c = (i < x.Length ? x[i] : 0).CompareTo(i < y.Length ? y[i] : 0);
                if (c != 0)
                    return c;
            }
            return 0;
        }
    }
}
