/*
 * Wraps a WebAPI client built from a checked Config: each public method validates its request,
 * calls the API and maps the internal serialised objects returned onto public response classes.
 * Card reading and encoding share one loop that posts once per requested card, passing the first
 * returned card back on later posts. Card dates arrive as compact strings and are parsed as UTC. A
 * static overload lists encoders from a bare Uri with no instance or Config.
 */
#region Using

using SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#endregion

namespace SOLRITRA.Interfaces.AssaAbloy
{
    public class Functions
    {
        #region "Properties"
        /// <summary>
        /// Set only in the constructor and used by every instance method; the static GetEncoders
        /// overload does not touch it.
        /// </summary>
        WebAPI api { get; set; }
        #endregion

        #region "Constructors"
        public Functions(Config Configuration)
        {
            // The null check comes first so the short-circuit stops the property reads on a null
            // Config.
            if (Configuration == null || string.IsNullOrWhiteSpace(Configuration.Username) || string.IsNullOrWhiteSpace(Configuration.Password))
                throw new SOLRITRAException("Username / Password are required");
            if (string.IsNullOrWhiteSpace(Configuration.Uri))
                throw new SOLRITRAException("Uri is required");
            api = new WebAPI(Configuration);

        }
        #endregion

        public List<CardResponse> ReadCard(CardRequest Request)
        {
            // this is read card method
            return CreateOrReadCard(WebAPI.CardMethod.ReadCard, Request);
        }
        /// <summary>
        /// Card validation failures throw plain Exception, while ValidateRequest and the
        /// constructor throw SOLRITRAException, so callers catching only SOLRITRAException will
        /// miss these.
        /// </summary>
        private void ValidateCreateOrReadCard(CardRequest Request, WebAPI.CardMethod Method)
        {
            ValidateRequest(Request);
            if (string.IsNullOrWhiteSpace(Request.Encoder))
                throw new Exception("Encoder is required");
            // Dates are only required when creating a card
            if (Method == WebAPI.CardMethod.EncodeCard)
            {
                // A DateTime left at its default (year 1) counts as missing here, as does any year
                // up to 1900.
                if (IsInvalidDate(Request.StartTime))
                    throw new Exception("StartTime is required");
                if (IsInvalidDate(Request.ExpireTime))
                    throw new Exception("ExpireTime is required");
            }
            if (Request.CardFormat == CardFormats.NotSet)
                throw new Exception("CardFormat is required");
            if (Request.Doors == null || !Request.Doors.Any())
                throw new Exception("Doors with operations are required");
        }
        private bool IsInvalidDate(DateTime Date)
        {
            // For example 1900-12-31 is invalid and 1901-01-01 is valid.
            return Date.Year <= 1900;
        }
        public List<CardResponse> CreateCard(CardRequest Request)
        {
            return CreateOrReadCard(WebAPI.CardMethod.EncodeCard, Request);
        }
        private List<CardResponse> CreateOrReadCard(WebAPI.CardMethod Method, CardRequest Request)
        {


            List<CardResponse> Response = new List<CardResponse>();
            // A count of zero or less still passes through validation but skips the loop,
            // returning an empty list with no API call.
            int iCreateRequests = Request.NoOfIssuedCards;
            ValidateCreateOrReadCard(Request, Method);

            while (iCreateRequests > 0)
            {
                var c = new CardResponse();
                var oCard = new Card();

                // On the first pass a blank Card is posted; once the first response holds a card
                // with an Id, that card is passed on each later post. With NoOfIssuedCards = 3,
                // posts two and three both carry the card from post one.
                if (Response != null && Response.Any() && Response[0].Card != null && !string.IsNullOrEmpty(Response[0].Card.Id))
                    oCard = Response[0].Card;

                var Card = api.PostCards(Method, Request, oCard);

                // In the mapping below expireTime is parsed without seconds while created and
                // startTime include them, so a string in the other shape fails to parse.
                iCreateRequests--;
                // Now build the response object
                c.Card = new Card
                {
                    Cancelled = Card.cancelled.Value,
                    CardHolder = Card.cardHolder,
                    DateCreated = GetDateTimeFromString(Card.created, "yyyyMMddTHHmmss"),
                    ExpireTime = GetDateTimeFromString(Card.expireTime, "yyyyMMddTHHmm"),
                    Id = Card.id,
                    SerialNumbers = Card.serialNumbers,
                    StartTime = GetDateTimeFromString(Card.startTime, "yyyyMMddTHHmmss"),
                };
                // Each returned operation is flattened into one DoorOperation per door id. For
                // example operation "Guest" with doors ["101","102"] yields two GuestDoor entries
                // sharing the same DoorGroup; any operation text other than "guest" (case ignored)
                // becomes CommonDoor.
                c.Card.DoorOperations = new List<DoorOperation>();
                foreach (var d in Card.doorOperations)
                {
                    foreach (var s in d.doors)
                    {
                        var oDoorOperation = new DoorOperation()
                        {
                            DoorId = s,
                            DoorOperationType = d.operation.ToLower() == "guest" ? DoorOperation.DoorOperationTypes.GuestDoor : DoorOperation.DoorOperationTypes.CommonDoor,
                            DoorGroup = d.doorGroups
                        };
                        c.Card.DoorOperations.Add(oDoorOperation);

                    }


                }

                Response.Add(c);
            }
            return Response;
        }

        public DoorResponse GetDoors(DoorRequest Request)
        {
            ValidateRequest(Request);
            var Response = new DoorResponse();
            var Doors = new List<SerialisedClasses.Internal.Door>();
            // A DoorId switches to a single lookup whose result is wrapped in a list, so the
            // mapping below handles both paths alike.
            if (string.IsNullOrWhiteSpace(Request.DoorId))
                Doors = api.GetDoors(Request);
            else
            {
                Doors = new List<SerialisedClasses.Internal.Door>();
                Doors.Add(api.GetDoorsById(Request));
            }
            // Missing allowOnOff or online values map to false.
            Response.Doors = Doors.Select(o => new Door()
            {
                AllowOnOff = o.allowOnOff.HasValue ? o.allowOnOff.Value : false,
                DoorCategory = o.doorCategory,
                DoorGroup = o.doorGroup,
                DoorGroupId = o.doorGroupID,
                Id = o.id,
                DoorId = o.doorID,
                DoorLockType = o.doorType,
                LocalName = o.localName,
                Online = o.online.HasValue ? o.online.Value : false
            }).ToList();
            return Response;
        }
        public EncoderResponse GetEncoders(EncoderRequest Request)
        {
            ValidateRequest(Request);
            // Now return the data
            var Response = new EncoderResponse();
            var Encoders = api.GetEncoders(Request);
            // Only the encoder ids are kept from the API result.
            Response.EncoderIds = Encoders.Select(o => o.id).ToList();
            return Response;
        }
        /// <summary>
        /// Static, so it needs no credentials or Functions instance, and it skips the DateOfNow
        /// check.
        /// </summary>
        public static EncoderResponse GetEncoders(string Uri)
        {
            var Response = new EncoderResponse();
            var Encoders = WebAPI.GetEncoders(Uri);
            Response.EncoderIds = Encoders.Select(o => o.id).ToList();
            return Response;
        }
        public EncoderResponse AbortEncoderOperation(EncoderRequest Request)
        {
            ValidateRequest(Request);
            // Aborting needs an EncoderId on top of the common DateOfNow rule.
            if (string.IsNullOrWhiteSpace(Request.EncoderId))
                throw new SOLRITRAException("Encoder Id is required");
            return new EncoderResponse()
            {
                Success = api.AbortEncoderOperation(Request)
            };
        }

        public ResourceResponse GetResources(ResourceRequest Request)
        {
            ValidateRequest(Request);
            var Response = new ResourceResponse();
            var Resources = api.GetResources(Request);
            // Resources are copied field for field with no defaults applied.
            Response.Resources = Resources.Select(o => new Resource()
            {
                Id = o.id,
                Parameters = o.parameters,
                Properties = o.properties
            }).ToList();
            return Response;
        }
        #region "Common"
        private void ValidateRequest(BaseRequest Request)
        {

            // Every instance request method runs this check; the year threshold matches
            // IsInvalidDate, so a default DateOfNow is rejected.
            if (Request.DateOfNow.Year <= 1900)
                throw new SOLRITRAException("DateOfNow is required");
        }
        /// <summary>
        /// This method helps to convert String dt to DateTime
        /// </summary>
        private DateTime GetDateTimeFromString(string sDateValue, string sDateFormat = "yyyyMMddTHHmmss")
        {
            // A null or empty string returns the current UTC time rather than a parsed value.
            DateTime dtReturn = DateTime.UtcNow;
            if (!string.IsNullOrEmpty(sDateValue))
            {
                // Make sure the parsed value is marked as DateTimeKind == UTC.
                DateTime.TryParseExact(sDateValue, sDateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dtReturn);
                // When TryParseExact fails it sets the out value to DateTime.MinValue, so
                // unparsable text yields 0001-01-01 labelled UTC; SpecifyKind changes only the
                // Kind, not the clock value.
                if (dtReturn.Kind != DateTimeKind.Utc)
                    dtReturn = DateTime.SpecifyKind(dtReturn, DateTimeKind.Utc);
            }
            return dtReturn;
        }
        #endregion
    }
}
