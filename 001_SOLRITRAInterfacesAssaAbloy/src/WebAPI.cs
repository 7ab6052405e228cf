/*
 * Signs and sends JSON requests to a card and door REST service and maps the replies onto the
 * internal serialised types. Constructing with a Config forces TLS 1.2 and runs Initialize, which
 * sets the base address and posts a login whose Session keys every later signature. Each typed
 * call builds query parameters and hands them to the instance SendMessage. That method serializes
 * the body, takes its MD5, and joins verb, hash, content type, date and sorted resource into
 * lines, which it signs with HMAC-SHA1. The static SendMessage then performs the HTTP exchange and
 * turns error replies into SOLRITRAException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal;
using SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using CardResponse = SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.CardResponse;
using Door = SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.Door;
using DoorOperation = SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.DoorOperation;
using Encoder = SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.Encoder;
using Resource = SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.Resource;

namespace SOLRITRA.Interfaces.AssaAbloy
{
    /// <summary>
    /// WebAPI for Assa Abloy
    /// </summary>
    internal class WebAPI
    {
        #region Constants
        /// <summary>
        /// Sent as Content-Type on POST and PUT and also signed as the content-type line, so both
        /// use exactly this text.
        /// </summary>
        internal const string CONTENT_TYPE = "application/json; charset=utf-8";
        #endregion

        #region Internal Enums
        internal enum CardMethod { EncodeCard, ReadCard }
        internal enum HTTPVerb { GET, POST, PUT }
        #endregion

        #region Internal Properties
        internal Config Credentials { get; set; }
        /// <summary>
        /// Set by CreateSession. Every instance SendMessage reads its id and accessKey, so it must
        /// be set before any typed call.
        /// </summary>
        internal Session Session { get; set; }
        /// <summary>
        /// Base address ending in /api/v1, built by Initialize and put in front of every method
        /// path by GetUri.
        /// </summary>
        internal string Uri { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Sets TLS 1.2 for the whole process through the static ServicePointManager, then stores
        /// the settings and logs in; a failed login throws out of the constructor.
        /// </summary>
        public WebAPI(Config Configuration)
        {
            // https://stackoverflow.com/questions/5668248/how-to-force-servicepointmanager-to-use-tls-1-2
            // https://community.spiceworks.com/how_to/132760-force-tls-1-2-in-c-sharp
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            Credentials = Configuration;
            Initialize();
        }

        /// <summary>
        /// Because the username set here is empty, Initialize is skipped and Uri and Session stay
        /// null.
        /// </summary>
        internal WebAPI()
        {
            // default for SOLRITRA. Note password is invalid but the Assa doesn't need to authenticate
            Credentials = new Config() { Username = "", Password = "", Uri = "https://cards.example" };

            // We only want to authenticate if we have a username
            if (Credentials.Username.Length > 0)
            {
                Initialize();
            }
        }
        #endregion

        #region Private Methods
        private void Initialize()
        {
            // Uri must be set before CreateSession runs, because the login URL is built from it.
            Uri = Credentials.Uri + "/api/v1";
            Session = CreateSession();
        }

        /// <summary>
        /// Builds the string to sign. For a POST with UseDateHeader false, the lines are "POST",
        /// the base64 body MD5, the content type, the formatted date and a resource such as
        /// "/api/v1/cards?action=encode". With UseDateHeader true, an empty date line is written
        /// first and then "x-aah-date:" plus the date, giving one more line.
        /// </summary>
        internal string GetSignature(HTTPVerb Verb, string JsonRequest, BaseRequest Request, string Url, string ContentMD5)
        {
            StringBuilder signatureBuilder = new StringBuilder();
            char lineFeed = '\n';

            // 1. eg get|b55fb11339f2f88af4cf5fcde243d5e2||Sun, 18 Feb 2018 04:31:15 +0000|/api/external/v0/keys/89656347578940498511
            //  if get then VERB|Md5|Content-Type|GMT date|Path or Canonicalized X-Aah-Date header|Canonicalized resource
            //  if post/put then VERB|Md5|Content-Type|GMT date|Path or Canonicalized X-Aah-Date header|Canonicalized resource
            // ^ no modification is required at this step
            signatureBuilder.Append(Verb.ToString());
            signatureBuilder.Append("|");

            // Get reqirest doesn't need md5 or content type
            if (Verb == HTTPVerb.GET)
            {
                // GET leaves the MD5 and content-type lines empty but keeps their separators, so
                // the later lines stay in place.
                signatureBuilder.Append("");
                signatureBuilder.Append("|");
                signatureBuilder.Append("");
                signatureBuilder.Append("|");
            }
            else
            {
                signatureBuilder.Append(ContentMD5);
                signatureBuilder.Append("|");
                signatureBuilder.Append(CONTENT_TYPE);
                signatureBuilder.Append("|");
            }

            // The date line is used when no X-Aah-Date header is sent; SendMessage then builds the
            // Date header from the same DateOfNow.
            if (Request.UseDateHeader == false)
            {
                signatureBuilder.Append(GetDateSignatureLine(Request.DateOfNow));
                signatureBuilder.Append("|");
            }
            else
            {
                signatureBuilder.Append("");
                signatureBuilder.Append("|");
                signatureBuilder.Append(GetCanonicalizedHeaderSignatureLine(Request.DateOfNow));
                signatureBuilder.Append("|");
            }

            signatureBuilder.Append(GetCanonicalizedResource(Url));
            // Separators are written as '|' and swapped for line feeds in one pass at the end; a
            // '|' inside the resource text would be swapped too.
            return signatureBuilder.ToString().Replace("|", lineFeed.ToString());
        }

        /// <summary>
        /// Returns "sessionId:base64Signature", which SendMessage prefixes with the scheme word.
        /// Session.accessKey must not be null, since encoding a null key to UTF-8 throws.
        /// </summary>
        internal string GetAuthorizationHeader(Session Session, HTTPVerb Verb, string JsonRequest, BaseRequest Request, string Url, string ContentMD5)
        {
            // get signature
            string signature = GetSignature(Verb, JsonRequest, Request, Url, ContentMD5);

            // calc
            string hash = GetSignedAndEncodedSignature(signature, Session.accessKey);

            // finalize value
            return Session.id + ":" + hash;
        }

        /// <summary>
        /// This step prepares the HTTP request for signature creation.
        ///     - What does to it: Removes excess whitespace
        ///     - What are we expecting: Require no modification of the HTTP Request.
        /// </summary>
        /// <param name="Url">the full request url including the query parameters</param>
        /// <returns>api resource with only path and query parameters</returns>
        internal string GetCanonicalizedResource(string Url)
        {
            // Throws UriFormatException for a relative or malformed URL, so Url must be absolute.
            var uri = new Uri(Url);
            string canonicalizedResource = "";

            if (!string.IsNullOrWhiteSpace(uri.PathAndQuery))
            {
                // LocalPath drops the scheme and host and unescapes percent-encoding in the path;
                // the query is added separately below.
                canonicalizedResource = uri.LocalPath;
                // Sort Query params by lexicorgraphical order
                if (!string.IsNullOrWhiteSpace(uri.Query))
                {
                    // Parameters are sorted with the default string comparer, so the order they
                    // were added in does not change the signature: "?encoder=E1&action=encode" is
                    // signed as "?action=encode&encoder=E1".
                    var queryParams = uri.Query.Replace("?", "").Split('&').ToList().OrderBy(o => o).ToList();
                    canonicalizedResource += "?" + string.Join("&", queryParams);
                }
            }
            return canonicalizedResource;
        }

        internal string GetDateSignatureLine(DateTime Date)
        {
            return GetDateString(Date);
        }

        internal string GetCanonicalizedHeaderSignatureLine(DateTime Date)
        {
            // The canonicalized header line is the lower-case header name, a colon, and the same
            // date text that goes into the X-Aah-Date header.
            return "x-aah-date:" + GetDateString(Date);
        }

        /// <summary>
        /// HMAC-SHA1 over the UTF-8 signature string, keyed by the UTF-8 access key; the 20-byte
        /// digest comes back as 28 base64 characters.
        /// </summary>
        public string GetSignedAndEncodedSignature(string Signature, string AccessKey)
        {
            Encoding enc = Encoding.UTF8;

            using System.Security.Cryptography.HMACSHA1 hmac = new System.Security.Cryptography.HMACSHA1(enc.GetBytes(AccessKey));
            hmac.Initialize();

            byte[] buffer = enc.GetBytes(Signature);

            byte[] hash = hmac.ComputeHash(buffer);

            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Lower-case hex form of the MD5 digest, 32 characters, whereas GetContentMD5 gives the
        /// same digest as base64.
        /// </summary>
        internal string GetMD5HashString(string value)
        {
            var md5Bytes = GetMD5Hash(value);
            return GetHashString(md5Bytes);
        }

        internal string GetHashString(byte[] hashBytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // "x2" writes each byte as two lower-case hex digits with a leading zero, so 0x0A
                // becomes "0a".
                sb.Append(hashBytes[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Create the session and get the accessKey
        /// </summary>
        /// <returns></returns>
        private Session CreateSession()
        {
            // create request
            var request = new SessionRequest();
            // The login is posted with only Content-MD5 and no Authorization header, since no
            // access key exists yet; the Date header falls back to the current UTC clock.
            request.username = Credentials.Username;
            request.password = Credentials.Password;
            request.encoder = Credentials.Encoder;

            // create url
            string apiResource = GetUri("sessions");
            // create params
            string requestBody = GetSerializedObject(request);
            // md5 of content
            var headers = new NameValueCollection();
            headers.Add("Content-MD5", GetContentMD5(requestBody));

            // post message
            string message = SendMessage(HTTPVerb.POST, apiResource, headers, requestBody);
            // The reply supplies the id and access key that GetAuthorizationHeader uses on every
            // later call; an error reply has already been thrown as SOLRITRAException by
            // SendMessage.
            return JsonConvert.DeserializeObject<Session>(message);
        }

        /// <summary>
        /// Return Internal List of door locks from Public doors
        /// </summary>
        /// <param name="Doors"></param>
        /// <returns></returns>
        private List<DoorOperation> GetDoorOperations(List<SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public.DoorOperation> Doors)
        {
            // A null or empty input gives an empty list, not null, so the card body still carries
            // an empty doorOperations array.
            var list = new List<DoorOperation>();
            if (Doors != null && Doors.Any())
            {
                foreach (var door in Doors)
                {
                    // Each public entry becomes its own operation with a single door id; only
                    // GuestDoor maps to "guest", and every other type maps to "normal".
                    var d = new DoorOperation
                    {
                        operation = (door.DoorOperationType == SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public.DoorOperation.DoorOperationTypes.GuestDoor) ? "guest" : "normal",
                        doors = new List<string> { door.DoorId },
                        doorGroups = door.DoorGroup
                    };

                    list.Add(d);
                }
            }

            return list;
        }

        /// <summary>
        /// Maps the two supported formats to the service's format text; any other value throws
        /// SOLRITRAException before a request is built.
        /// </summary>
        private string GetCardFormat(CardFormats Format)
        {
            string result = string.Empty;
            switch (Format)
            {
                case CardFormats.RFID48:
                    result = "rfid48";
                    break;
                case CardFormats.TLCode:
                    result = "TLCode";
                    break;
                default:
                    throw new SOLRITRAException("Invalid Card Format");
            }

            return result;
        }

        /// <summary>
        /// Builds the card body from the request, adds the action and any set flags as query
        /// parameters, and posts it to cards. A nullable flag that is unset is left off the query
        /// entirely rather than sent as false.
        /// </summary>
        internal CardResponse PostCards(CardMethod Method, CardRequest Request, SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public.Card oOrigCard)
        {
            var card = new SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.Card()
            {
                format = GetCardFormat(Request.CardFormat),
                startTime = Request.StartTime,
                expireTime = Request.ExpireTime,
                doorOperations = GetDoorOperations(Request.Doors),
                cardHolder = Request.CardHolder,
                serialNumbers = Request.SerialNumbers,
                numberOfIssuedCards = Request.NoOfIssuedCards
            };

            List<string> parameters = new List<string>();

            // oOrigCard is read only here, and only when more than one card is issued, so it may
            // be null otherwise. With NoOfIssuedCards at 2 and an original card id, the original's
            // serial numbers replace those in the request.
            if (Request.NoOfIssuedCards>1 && !string.IsNullOrEmpty(oOrigCard.Id))
            {
                card.serialNumbers = oOrigCard.SerialNumbers;
            }

            // The action is the one required parameter; because the signature sorts parameters,
            // the order of these Add calls does not affect it.
            if (Method == CardMethod.EncodeCard)
            {
                parameters.Add("action=encode");
            }
            else if (Method == CardMethod.ReadCard)
            {
                parameters.Add("action=readCard");
            }
            else
            {
                throw new SOLRITRAException("Invalid Card Method");
            }

            if (!string.IsNullOrWhiteSpace(Request.Encoder))
            {
                // Values are URL-encoded as they are added, because GetUri joins parameters
                // without escaping them.
                parameters.Add("encoder=" + HttpUtility.UrlEncode(Request.Encoder));
            }

            if (Request.autoUpdate != null)
            {
                parameters.Add("autoUpdate=" + GetBoolString(Request.autoUpdate));
            }

            if (Request.autoJoin != null)
            {
                parameters.Add("autoJoin=" + GetBoolString(Request.autoJoin));
            }

            if (Request.SendOnline != null)
            {
                parameters.Add("sendOnline=" + GetBoolString(Request.SendOnline));
            }

            if (Request.OverwriteValidCard != null)
            {
                parameters.Add("overwriteValidCard=" + GetBoolString(Request.OverwriteValidCard));
            }

            if (Request.OverrideOverlappingCards != null)
            {
                // The query name here is "override", which differs from the property name.
                parameters.Add("override=" + GetBoolString(Request.OverrideOverlappingCards));
            }

            if (Request.WaitForStartTime != null)
            {
                parameters.Add("waitForStartTime=" + GetBoolString(Request.WaitForStartTime));
            }

            // Example query: action=encode&encoder=E1&autoJoin=true.
            var response = SendMessage(HTTPVerb.POST, "cards", card, parameters, Request);
            return JsonConvert.DeserializeObject<CardResponse>(response);
        }

        internal List<Door> GetDoors(DoorRequest Request)
        {
            List<string> Parameters = new List<string>();
            const string Method = "doors";

            // Details and DoorGroup are optional filters; with neither set, this is a plain GET of
            // doors.
            if (Request.Details != null)
            {
                Parameters.Add("details=" + GetBoolString(Request.Details));
            }

            if (!string.IsNullOrWhiteSpace(Request.DoorGroup))
            {
                Parameters.Add("doorGroup=" + HttpUtility.UrlEncode(Request.DoorGroup));
            }

            // The empty string body is serialized and hashed like any other, but a GET signs empty
            // MD5 and content-type lines and sends no body.
            string doorsJson = SendMessage(HTTPVerb.GET, Method, "", Parameters, Request);
            return JsonConvert.DeserializeObject<List<Door>>(doorsJson);
        }

        internal Door GetDoorsById(DoorRequest Request)
        {
            // A blank id fails here with a plain Exception instead of reaching the service.
            if (string.IsNullOrWhiteSpace(Request.DoorId))
            {
                throw new System.Exception("DoorId is required");
            }

            var Parameters = new List<string>();
            // The id becomes one URL-encoded path segment, so characters such as '/' or '?' are
            // escaped and cannot change the path or add a query.
            string Method = "doors" + "/" + HttpUtility.UrlEncode(Request.DoorId);

            string doorsJson = SendMessage(HTTPVerb.GET, Method, "", Parameters, Request);
            return JsonConvert.DeserializeObject<Door>(doorsJson);
        }

        /// <summary>
        /// Get List of Internal Encoders
        /// </summary>
        public List<Encoder> GetEncoders(EncoderRequest Request)
        {
            // The null body becomes "{}" before hashing; for this GET it is neither signed nor
            // sent.
            string message = SendMessage(HTTPVerb.GET, "encoders", null, null, Request);
            return JsonConvert.DeserializeObject<List<Encoder>>(message);
        }

        /// <summary>
        /// Get List of Internal Encoders
        /// </summary>
        public static List<Encoder> GetEncoders(string Uri)
        {
            // Works without an instance: no session, no signature and no Authorization header. Uri
            // is the base address that "/encoders" is appended to, and the Date header takes the
            // current UTC time.
            string queryString = GetUri("encoders", Uri, null);
            string message = SendMessage(HTTPVerb.GET, queryString, null, "");
            return JsonConvert.DeserializeObject<List<Encoder>>(message);
        }

        /// <summary>
        /// Abort the current encoding session. Aborting in the middle of the encoding session 
        /// may result in cards in an intermediate state.
        /// </summary>
        /// <param name="Request">Request holding the id of the encoder</param>
        public bool AbortEncoderOperation(EncoderRequest Request)
        {
            // Posts to encoders/{id}?action=abort with a "{}" body. True is returned whenever the
            // call does not throw, since error replies surface as exceptions from SendMessage.
            string Method = "encoders/" + HttpUtility.UrlEncode(Request.EncoderId);
            List<string> Parameters = new List<string>();
            Parameters.Add("action=abort");

            string message = SendMessage(HTTPVerb.POST, Method, null, Parameters, Request);
            return true;
        }

        public List<Resource> GetResources(ResourceRequest Request)
        {
            List<Resource> list = null;

            string Method = "resources";

            // A blank ResourceId lists every resource; otherwise the single resource fetched by id
            // is wrapped in a one-item list, so a list is returned either way.
            if (string.IsNullOrWhiteSpace(Request.ResourceId))
            {
                string message = SendMessage(HTTPVerb.GET, Method, "", null, Request);
                list = JsonConvert.DeserializeObject<List<SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.Resource>>(message);
            }
            else
            {
                Method = "resources" + "/" + HttpUtility.UrlEncode(Request.ResourceId);
                string message = SendMessage(HTTPVerb.GET, Method, "", null, Request);
                Resource single = JsonConvert.DeserializeObject<SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal.Resource>(message);
                list = new List<Resource>();
                list.Add(single);
            }

            return list;
        }

        /// <summary>
        /// Serialize an object to a compact JSON string
        /// </summary>
        internal static string GetSerializedObject(Object Obj)
        {
            // Null members are dropped, and dates are written as yyyyMMddTHHmm, so seconds are
            // lost. The Formatting.None argument overrides the Indented setting and gives compact
            // JSON; this exact text is MD5-hashed and also sent.
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                DateFormatString = "yyyyMMddTHHmm",
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore
            };

            var serializeObject = JsonConvert.SerializeObject(Obj, Formatting.None, settings);
            return serializeObject;
        }

        private string GetBoolString(bool? BoolValue)
        {
            // Only false gives "false"; null gives "true", but every caller checks for null first.
            if (BoolValue == false)
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }

        internal byte[] GetMD5Hash(string value)
        {
            byte[] hash = null;

            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // UTF-8 bytes are hashed, so the 16-byte digest depends on the exact characters of
                // the serialized body.
                byte[] data = Encoding.UTF8.GetBytes(value);
                hash = md5.ComputeHash(data);
            }
            return hash;
        }

        internal string GetBase64EncodedString(string Value)
        {
            return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(Value));
        }

        internal string GetDecodedBase64String(string Value)
        {
            // Throws FormatException when Value is not valid base64.
            return Encoding.UTF8.GetString(System.Convert.FromBase64String(Value));
        }

        internal static string SendMessage(HTTPVerb Verb, string Uri, NameValueCollection Headers, string PostBody, DateTime? Date = null)
        {
            // creat webrequest
            WebRequest request = WebRequest.Create(Uri);

            // DateIsSet decides below whether the Date header is written, so that the date comes
            // from one header only; the later cast to HttpWebRequest assumes an http or https Uri.
            bool DateIsSet = false;

            // use custom headers
            if (Headers != null)
            {
                foreach (string key in Headers.Keys)
                {
                    // The match is case-insensitive, so the "X-Aah-Date" header added by the
                    // instance SendMessage is found.
                    if (key.ToLower() == "x-aah-date")
                    {
                        DateIsSet = true;
                    }
                    request.Headers.Add(key, Headers[key]);
                }
            }

            // if user hasn't added a date, send the signed date, or the clock when nothing is signed
            if (!DateIsSet)
            {
                (request as HttpWebRequest).Date = Date ?? DateTime.UtcNow;
            }

            switch (Verb)
            {
                case HTTPVerb.GET:
                    request.Method = "GET";
                    break;
                case HTTPVerb.POST:
                case HTTPVerb.PUT:

                    // POST and PUT both send the UTF-8 body with the shared content type;
                    // Verb.ToString() gives "POST" or "PUT".
                    request.ContentType = CONTENT_TYPE;
                    request.Method = Verb.ToString();

                    // Attach msg and buffer
                    byte[] buffer = System.Text.Encoding.UTF8.GetBytes(PostBody);
                    // This is the UTF-8 byte count, so "é" counts as 2. It is set before
                    // GetRequestStream because the length is fixed once writing starts.
                    request.ContentLength = buffer.Length;
                    using (var data = request.GetRequestStream())
                    {
                        // stream it
                        data.Write(buffer, 0, buffer.Length);
                        data.Close();
                    }

                    break;
                default:
                    throw new SOLRITRAException("Invalid HTTP Verb");
            }

            // Get response data
            string responseMessage = "";
            try
            {
                // A successful reply is read whole as text, and callers deserialize it.
                using var response = request.GetResponse();
                using var sr = new StreamReader(response.GetResponseStream());
                responseMessage = sr.ReadToEnd();
            }
            catch (WebException ex)
            {
                // A response here means the server answered with an error status; without one, as
                // when no connection is made, the original exception is rethrown with its stack
                // intact.
                HttpWebResponse webResponse = ex.Response as HttpWebResponse;
                if (webResponse != null)
                {
                    using var sr = new StreamReader(webResponse.GetResponseStream());
                    responseMessage = sr.ReadToEnd();
                    // try to parse json
                    try
                    {
                        // get message parameter from response
                        JObject errorResponse = JObject.Parse(responseMessage);
                        // For example, {"message":"Card invalid","developerMessage":"bad id"}
                        // becomes "Card invalid.bad id". If developerMessage is missing, the text
                        // ends with a bare period, and if the body is not JSON or has no message,
                        // the raw body is used.
                        string message = errorResponse["message"].Value<string>();
                        if (!string.IsNullOrWhiteSpace(message))
                        {
                            // maybe there's a more detailed error
                            string developerMessage = string.Empty;
                            try
                            {
                                developerMessage = errorResponse["developerMessage"].Value<string>();
                            }
                            catch { }

                            responseMessage = message + "." + developerMessage;
                        }
                    }
                    catch { }

                    // Thrown for every error reply that has a response, whether or not its body
                    // parsed.
                    throw new SOLRITRAException(responseMessage);
                }
                else
                {
                    throw; // no custom error message from the server, just rethrow
                }
            }

            return responseMessage;
        }

        /// <summary>
        /// Returns message and developerMessage on two lines. If developerMessage is missing, the
        /// lookup throws after ret already holds message, so message alone is returned. If the text
        /// is not JSON or has no message, the input comes back unchanged.
        /// </summary>
        private static string GetErrorMessage(string ErrorResponse)
        {
            string ret = ErrorResponse;
            try
            {
                JObject jo = JObject.Parse(ErrorResponse);
                ret = jo.Property("message").Value.ToString();
                ret = ret + Environment.NewLine + jo.Property("developerMessage").Value.ToString();
            }
            catch
            {
            }

            return ret;
        }

        private static string GetUri(string Method, string Uri, List<string> Parameters)
        {
            // Joins the base, a slash and the method, then adds "?" and the "&"-joined parameters
            // only when there are any: ".../api/v1", "doors", ["details=true"] gives
            // ".../api/v1/doors?details=true".
            string apiResource = Uri + "/" + Method;
            if (Parameters != null && Parameters.Any())
            {
                apiResource = apiResource + "?" + string.Join("&", Parameters);
            }

            return apiResource;
        }

        private string GetUri(string Method, List<string> Parameters = null)
        {
            return GetUri(Method, Uri, Parameters);
        }

        /// <summary>
        /// Send message after calculating the date, md5 checksum and signature header line.
        /// </summary>
        /// <param name="Verb"></param>
        /// <param name="Method"></param>
        /// <param name="PostBody"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        internal string SendMessage(HTTPVerb Verb, string Method, object PostBody, List<string> Parameters, BaseRequest Request)
        {
            // The full URL is built first because both the signature and the request use it.
            string apiResource = GetUri(Method, Parameters);

            string md5 = string.Empty;
            string message = string.Empty;

            // for post messages, md5 is required
            if (PostBody != null)
            {
                // The string hashed here is exactly the one sent, so the body is serialized only
                // once.
                message = GetSerializedObject(PostBody);
                md5 = GetContentMD5(message);
            }
            else
            {
                // A missing body becomes "{}", which POST calls such as the encoder abort send and
                // hash.
                message = "{}";
                md5 = GetContentMD5(message);
            }

            // create request
            var headers = new NameValueCollection();
            // This needs the Session from the login. The signature covers the same URL, MD5 and
            // date choice used for the headers below, so changing one side without the other
            // breaks authentication.
            string auth = GetAuthorizationHeader(Session, Verb, message, Request, apiResource, md5);
            headers.Add("Authorization", "AWS " + auth);


            // signature is based on date instead of header
            if (Verb != HTTPVerb.GET && !string.IsNullOrWhiteSpace(md5))
            {
                // Only non-GET calls send Content-MD5, matching the empty MD5 line that
                // GetSignature writes for GET.
                headers.Add("Content-MD5", md5);
            }

            if (Request.UseDateHeader)
            {
                // The header value is the same date text that is signed in the x-aah-date line.
                headers.Add("X-Aah-Date", GetDateString(Request.DateOfNow));
            }

            // DateOfNow is passed on for the Date header, which the static overload skips when
            // X-Aah-Date is present.
            return SendMessage(Verb, apiResource, headers, message, Request.DateOfNow);
        }

        internal string GetContentMD5(string Content)
        {
            // Base64 of the 16-byte MD5 digest, always 24 characters ending in "==".
            return System.Convert.ToBase64String(GetMD5Hash(Content));
        }

        private string GetDateString(DateTime Date)
        {
            // InvariantCulture keeps day and month names in English under any system locale;
            // "+0000" is literal text, so Date is printed without conversion.
            return Date.ToString("ddd, dd MMM yyyy HH:mm:ss +0000", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
