// STAND-IN: replaces the Assa Abloy lock web server, which can't be had here. Written from what
// 001's WebAPI sends and reads: sessions, HMAC-SHA1 signed calls under /api/v1, cards encoded and
// read on encoders, and doors, encoders and resources from lockserver.json beside it.
// Start: dotnet run --project stubs/AssaAbloyLockServer -- <port>
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace AssaAbloyLockServer
{
    public static class LockServer
    {
        public static void Main(string[] args)
        {
            Create(int.Parse(args[0])).Run();
        }

        public static WebApplication Create(int port)
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "lockserver.json")));
            var sessions = new ConcurrentDictionary<string, string>();
            var cardsOnEncoders = new ConcurrentDictionary<string, JsonObject>();

            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();

            IResult Error(int status, string message, string developerMessage) =>
                Results.Json(new JsonObject { ["message"] = message, ["developerMessage"] = developerMessage }, statusCode: status);
            JsonNode Find(string list, string id) => data[list].AsArray().FirstOrDefault(o => (string)o["id"] == id);

            // Every call but POST sessions (and an unsigned GET encoders) must carry a valid signature.
            app.Use(async (context, next) =>
            {
                var request = context.Request;
                bool open = request.Path == "/api/v1/sessions" || (request.Path == "/api/v1/encoders" && !request.Headers.ContainsKey("Authorization"));
                if (!open)
                {
                    string problem = CheckSignature(request, sessions);
                    if (problem != null)
                    {
                        await Error(401, "Unauthorized", problem).ExecuteAsync(context);
                        return;
                    }
                }
                await next();
            });

            app.MapPost("/api/v1/sessions", async (HttpRequest request) =>
            {
                var body = await JsonNode.ParseAsync(request.Body);
                bool known = data["users"].AsArray().Any(u => (string)u["username"] == (string)body["username"] && (string)u["password"] == (string)body["password"]);
                if (!known)
                    return Error(401, "Invalid credentials", "Unknown username or wrong password");
                string id = Guid.NewGuid().ToString("N");
                string accessKey = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
                sessions[id] = accessKey;
                return Results.Json(new JsonObject { ["id"] = id, ["accessKey"] = accessKey });
            });

            app.MapPost("/api/v1/cards", async (HttpRequest request, string action, string encoder) =>
            {
                if (encoder == null || Find("encoders", encoder) == null)
                    return Error(404, "Encoder not found", "No encoder " + encoder);
                if (action == "readCard")
                    return cardsOnEncoders.TryGetValue(encoder, out var onEncoder) ? Results.Json(onEncoder) : Error(404, "No card", "There is no card on encoder " + encoder);
                if (action != "encode")
                    return Error(400, "Invalid action", "Unknown action " + action);

                var body = (await JsonNode.ParseAsync(request.Body)).AsObject();
                var serials = body["serialNumbers"]?.DeepClone() ?? new JsonArray(RandomNumberGenerator.GetHexString(16));
                var card = new JsonObject
                {
                    ["id"] = Guid.NewGuid().ToString("N"),
                    ["cardHolder"] = body["cardHolder"]?.DeepClone(),
                    ["created"] = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture),
                    ["startTime"] = (string)body["startTime"] + "00",
                    ["expireTime"] = (string)body["expireTime"],
                    ["cancelled"] = false,
                    ["format"] = body["format"]?.DeepClone(),
                    ["doorOperations"] = body["doorOperations"]?.DeepClone() ?? new JsonArray(),
                    ["serialNumbers"] = serials
                };
                cardsOnEncoders[encoder] = card;
                return Results.Json(card);
            });

            app.MapGet("/api/v1/doors", (string doorGroup, bool? details) =>
            {
                var doors = data["doors"].AsArray().Where(d => doorGroup == null || (string)d["doorGroup"] == doorGroup)
                    .Select(d => details == false ? new JsonObject { ["id"] = (string)d["id"], ["doorID"] = (string)d["doorID"], ["localName"] = (string)d["localName"] } : d.DeepClone());
                return Results.Json(new JsonArray(doors.ToArray()));
            });
            app.MapGet("/api/v1/doors/{id}", (string id) => Find("doors", id) is JsonNode door ? Results.Json(door) : Error(404, "Door not found", "No door " + id));
            app.MapGet("/api/v1/encoders", () => Results.Json(data["encoders"]));
            app.MapPost("/api/v1/encoders/{id}", (string id, string action) =>
            {
                if (Find("encoders", id) == null)
                    return Error(404, "Encoder not found", "No encoder " + id);
                if (action != "abort")
                    return Error(400, "Invalid action", "Unknown action " + action);
                cardsOnEncoders.TryRemove(id, out _);
                return Results.Json(new JsonObject());
            });
            app.MapGet("/api/v1/resources", () => Results.Json(data["resources"]));
            app.MapGet("/api/v1/resources/{id}", (string id) => Find("resources", id) is JsonNode resource ? Results.Json(resource) : Error(404, "Resource not found", "No resource " + id));
            return app;
        }

        /// <summary>
        /// Recomputes the request's signature; returns null when it matches, else why not.
        /// </summary>
        private static string CheckSignature(HttpRequest request, ConcurrentDictionary<string, string> sessions)
        {
            string authorization = request.Headers.Authorization;
            if (authorization == null || !authorization.StartsWith("AWS "))
                return "Authorization header missing";
            string[] parts = authorization.Substring(4).Split(':', 2);
            if (parts.Length != 2 || !sessions.TryGetValue(parts[0], out string accessKey))
                return "Unknown session";

            var lines = new StringBuilder(request.Method + "\n");
            lines.Append(request.Method == "GET" ? "\n\n" : request.Headers["Content-MD5"] + "\n" + request.ContentType + "\n");
            string aahDate = request.Headers["X-Aah-Date"];
            if (aahDate != null)
                lines.Append("\nx-aah-date:" + aahDate + "\n");
            else if (DateTime.TryParse(request.Headers.Date, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime date))
                lines.Append(date.ToString("ddd, dd MMM yyyy HH:mm:ss +0000", CultureInfo.InvariantCulture) + "\n");
            else
                return "Date missing";
            lines.Append(Uri.UnescapeDataString(request.PathBase + request.Path));
            string query = request.QueryString.Value;
            if (!string.IsNullOrEmpty(query))
                lines.Append("?" + string.Join("&", query.TrimStart('?').Split('&').OrderBy(o => o)));

            using var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKey));
            string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(lines.ToString())));
            return expected == parts[1] ? null : "Signature does not match";
        }
    }
}
