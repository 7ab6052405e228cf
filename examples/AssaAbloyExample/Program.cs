// Example caller of 001: runs each job of Functions against a lock server.
// Usage: AssaAbloyExample <uri> <username> <password> <encoderId> <doorId> [resourceId]
using SOLRITRA.Interfaces.AssaAbloy;
using SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public;
using System;
using System.Collections.Generic;
using System.Linq;

// The first five arguments are required; if one is missing, indexing throws before any server
// call. Only the resource id is optional.
string uri = args[0], encoder = args[3], doorId = args[4];
var functions = new Functions(new Config { Uri = uri, Username = args[1], Password = args[2], Encoder = encoder });
// Sets the date header flag and stamps the current UTC time, then returns the same object so a
// request can be built inline. Each call stamps its own time.
T Now<T>(T request) where T : BaseRequest { request.UseDateHeader = true; request.DateOfNow = DateTime.UtcNow; return request; }

// The static overload takes only the base URL with /api/v1 appended. The next line goes through
// the configured instance instead.
Console.WriteLine("Encoders (unsigned): " + string.Join(", ", Functions.GetEncoders(uri + "/api/v1").EncoderIds));
Console.WriteLine("Encoders: " + string.Join(", ", functions.GetEncoders(Now(new EncoderRequest())).EncoderIds));
foreach (var door in functions.GetDoors(Now(new DoorRequest())).Doors)
    Console.WriteLine($"Door {door.Id}: {door.DoorId} {door.LocalName} group {door.DoorGroup} online {door.Online}");
// Single throws unless exactly one door comes back for doorId.
var one = functions.GetDoors(Now(new DoorRequest { DoorId = doorId })).Doors.Single();
Console.WriteLine($"Door by id {doorId}: {one.LocalName}");

// Asks for two cards, valid from now for two days, that open only the given door as a guest door.
var cards = functions.CreateCard(Now(new CardRequest
{
    Encoder = encoder, CardHolder = "Guest " + doorId, CardFormat = CardFormats.RFID48, NoOfIssuedCards = 2,
    StartTime = DateTime.UtcNow, ExpireTime = DateTime.UtcNow.AddDays(2),
    Doors = new List<DoorOperation> { new DoorOperation { DoorId = doorId, DoorOperationType = DoorOperation.DoorOperationTypes.GuestDoor } }
}));
foreach (var c in cards)
    Console.WriteLine($"Created card {c.Card.Id} for {c.Card.CardHolder}, serials {string.Join(",", c.Card.SerialNumbers)}, expires {c.Card.ExpireTime:u}");
// Reads one card against the first created card's doors. cards[0] throws if no card was created,
// and Single needs exactly one result.
var read = functions.ReadCard(Now(new CardRequest { Encoder = encoder, CardFormat = CardFormats.RFID48, NoOfIssuedCards = 1, Doors = cards[0].Card.DoorOperations })).Single().Card;
Console.WriteLine($"Read card {read.Id} for {read.CardHolder}: doors {string.Join(",", read.DoorOperations.Select(d => d.DoorId + "/" + d.DoorOperationType))}");
Console.WriteLine("Abort: " + functions.AbortEncoderOperation(Now(new EncoderRequest { EncoderId = encoder })).Success);
// With no sixth argument, ResourceId is null.
foreach (var r in functions.GetResources(Now(new ResourceRequest { ResourceId = args.Length > 5 ? args[5] : null })).Resources)
    Console.WriteLine($"Resource {r.Id}: {string.Join(",", r.Parameters)} / {string.Join(",", r.Properties)}");
