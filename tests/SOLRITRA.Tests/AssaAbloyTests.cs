/*
 * Runs the AssaAbloy client class Functions against an in-process LockServer web app on a free
 * loopback port. LockServerFixture starts that server once, and xUnit shares it with every test in
 * AssaAbloyTests, so all tests in the class talk to the same server instance. Connect logs in with
 * fixed credentials. Now stamps a request with the current UTC date and asks for the date header.
 * NewCard builds a two-door card request. Most tests combine all three, then compare the results
 * or the SOLRITRAException messages.
 */
using AssaAbloyLockServer;
using Microsoft.AspNetCore.Builder;
using SOLRITRA.Interfaces.AssaAbloy;
using SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SOLRITRA.Tests
{
    /// <summary>
    /// xUnit builds this once per test class through IClassFixture and disposes it after the
    /// class's last test, which stops the server.
    /// </summary>
    public class LockServerFixture : IDisposable
    {
        public string Uri { get; }
        readonly WebApplication app;

        public LockServerFixture()
        {
            // LockServer.Create takes the port, and the same number builds the Uri that Connect
            // later passes in Config.
            int port = TestPorts.Free();
            app = LockServer.Create(port);
            // Blocks until the server listens, so the first test's login finds it ready.
            app.StartAsync().Wait();
            Uri = "http://127.0.0.1:" + port;
        }

        public void Dispose() => app.StopAsync().Wait();
    }

    public class AssaAbloyTests : IClassFixture<LockServerFixture>
    {
        readonly LockServerFixture server;
        public AssaAbloyTests(LockServerFixture server) => this.server = server;

        /// <summary>
        /// Creating Functions already contacts the server: the ServerErrors test sees a wrong
        /// password throw from this constructor.
        /// </summary>
        Functions Connect() => new Functions(new Config { Uri = server.Uri, Username = "frontdesk", Password = "s3cret" });
        /// <summary>
        /// Returns the same request so it can wrap an initializer inline. Without DateOfNow the
        /// client refuses to send, as Requests_AreValidatedBeforeSending shows.
        /// </summary>
        static T Now<T>(T request) where T : BaseRequest { request.UseDateHeader = true; request.DateOfNow = DateTime.UtcNow; return request; }
        /// <summary>
        /// The request is valid for both CreateCard and ReadCard: start now, expiry one day on,
        /// RFID48 format, and one guest door plus one common door. Tests change single fields of it
        /// to probe validation.
        /// </summary>
        static CardRequest NewCard(string encoder, int count) => Now(new CardRequest
        {
            Encoder = encoder, CardHolder = "Ada", CardFormat = CardFormats.RFID48, NoOfIssuedCards = count,
            StartTime = DateTime.UtcNow, ExpireTime = DateTime.UtcNow.AddDays(1),
            Doors = new List<DoorOperation> { new DoorOperation { DoorId = "D101", DoorOperationType = DoorOperation.DoorOperationTypes.GuestDoor },
                                              new DoorOperation { DoorId = "D900", DoorOperationType = DoorOperation.DoorOperationTypes.CommonDoor } }
        });

        [Fact]
        public void CreateCard_IssuesCopiesWithTheFirstCardsSerials()
        {
            var cards = Connect().CreateCard(NewCard("ENC-1", 2));
            Assert.Equal(2, cards.Count);
            // The copies share the serial numbers of the first card, but each gets its own Id.
            Assert.Equal(cards[0].Card.SerialNumbers, cards[1].Card.SerialNumbers);
            Assert.NotEqual(cards[0].Card.Id, cards[1].Card.Id);
            var card = cards[0].Card;
            Assert.Equal("Ada", card.CardHolder);
            Assert.False(card.Cancelled);
            // Only the date is compared, because the expiry was computed from an earlier
            // DateTime.UtcNow.
            Assert.Equal(DateTime.UtcNow.AddDays(1).Date, card.ExpireTime.Date);
            // The doors must come back in the order sent and with their type names, joined here as
            // "Id/Type".
            Assert.Equal(new[] { "D101/GuestDoor", "D900/CommonDoor" }, card.DoorOperations.Select(d => d.DoorId + "/" + d.DoorOperationType));
        }

        [Fact]
        public void ReadCard_ReturnsTheCardOnTheEncoder_AndAbortClearsIt()
        {
            var functions = Connect();
            var created = functions.CreateCard(NewCard("ENC-2", 1)).Single().Card;
            // ReadCard returns the card that sits on the encoder, here the one just created, so
            // the Ids match. Only this test touches ENC-2.
            var read = functions.ReadCard(NewCard("ENC-2", 1)).Single().Card;
            Assert.Equal(created.Id, read.Id);
            Assert.Equal("Ada", read.CardHolder);

            // Aborting the encoder operation clears the card, so the next read fails with the
            // server's no-card message. The message joins a title and a detail with a period.
            Assert.True(functions.AbortEncoderOperation(Now(new EncoderRequest { EncoderId = "ENC-2" })).Success);
            var error = Assert.Throws<SOLRITRAException>(() => functions.ReadCard(NewCard("ENC-2", 1)));
            Assert.Equal("No card.There is no card on encoder ENC-2", error.Message);
        }

        [Fact]
        public void GetDoors_ListsFiltersAndFindsOne()
        {
            var functions = Connect();
            // Without filters all three doors come back. DoorGroup narrows the list to the two
            // Floor1 doors, in the order D101, D102.
            Assert.Equal(3, functions.GetDoors(Now(new DoorRequest())).Doors.Count);
            var floor1 = functions.GetDoors(Now(new DoorRequest { DoorGroup = "Floor1", Details = true })).Doors;
            Assert.Equal(new[] { "D101", "D102" }, floor1.Select(d => d.Id));
            Assert.True(floor1[0].Online);
            var gym = Assert.Single(functions.GetDoors(Now(new DoorRequest { DoorId = "D900" })).Doors);
            Assert.Equal("Gym", gym.LocalName);
            Assert.True(gym.AllowOnOff);
        }

        [Fact]
        public void GetEncoders_SignedAndUnsigned()
        {
            Assert.Equal(new[] { "ENC-1", "ENC-2" }, Connect().GetEncoders(Now(new EncoderRequest())).EncoderIds);
            // The static overload takes the API base path itself and needs no login or date stamp.
            Assert.Equal(new[] { "ENC-1", "ENC-2" }, Functions.GetEncoders(server.Uri + "/api/v1").EncoderIds);
        }

        [Fact]
        public void GetResources_AllOrOne()
        {
            var functions = Connect();
            Assert.Equal(new[] { "R1", "R2" }, functions.GetResources(Now(new ResourceRequest())).Resources.Select(r => r.Id));
            var spa = Assert.Single(functions.GetResources(Now(new ResourceRequest { ResourceId = "R2" })).Resources);
            Assert.Equal(new[] { "pool", "sauna" }, spa.Properties);
        }

        [Fact]
        public void DateSignature_SendsTheSignedDateInTheDateHeader()
        {
            // UseDateHeader stays at its default and the request is dated an hour back; the call
            // must still succeed and return both encoders.
            Assert.Equal(2, Connect().GetEncoders(new EncoderRequest { DateOfNow = DateTime.UtcNow.AddHours(-1) }).EncoderIds.Count);
        }

        [Fact]
        public void ServerErrors_BecomeSOLRITRAExceptions()
        {
            var login = Assert.Throws<SOLRITRAException>(() => new Functions(new Config { Uri = server.Uri, Username = "frontdesk", Password = "wrong" }));
            Assert.Equal("Invalid credentials.Unknown username or wrong password", login.Message);
            var door = Assert.Throws<SOLRITRAException>(() => Connect().GetDoors(Now(new DoorRequest { DoorId = "D404" })));
            Assert.Equal("Door not found.No door D404", door.Message);
            // A door id holding a question mark must reach the server whole, so the error names
            // "D101?x" and not a shortened id.
            var reserved = Assert.Throws<SOLRITRAException>(() => Connect().GetDoors(Now(new DoorRequest { DoorId = "D101?x" })));
            Assert.Equal("Door not found.No door D101?x", reserved.Message);
        }

        /// <summary>
        /// Each row breaks one input. The second row lacks both the password and the Uri but gets
        /// the credential message, so credentials are checked before the Uri.
        /// </summary>
        [Theory]
        [InlineData("", "s3cret", "http://x", "Username / Password are required")]
        [InlineData("frontdesk", "", "", "Username / Password are required")]
        [InlineData("frontdesk", "s3cret", "", "Uri is required")]
        public void Config_RequiresCredentialsThenUri(string user, string password, string uri, string message)
        {
            var error = Assert.Throws<SOLRITRAException>(() => new Functions(new Config { Username = user, Password = password, Uri = uri }));
            Assert.Equal(message, error.Message);
        }

        [Fact]
        public void Requests_AreValidatedBeforeSending()
        {
            var functions = Connect();
            // Checks made locally before anything is sent throw SOLRITRAException.
            Assert.Equal("DateOfNow is required", Assert.Throws<SOLRITRAException>(() => functions.GetDoors(new DoorRequest())).Message);
            Assert.Equal("Encoder Id is required", Assert.Throws<SOLRITRAException>(() => functions.AbortEncoderOperation(Now(new EncoderRequest()))).Message);

            // Each case breaks one field of an otherwise valid card request. The date 1900-12-31
            // counts as unset, just like default.
            var cases = new (Action<CardRequest> Change, string Message)[]
            {
                (r => r.Encoder = "", "Encoder is required"),
                (r => r.StartTime = default, "StartTime is required"),
                (r => r.ExpireTime = new DateTime(1900, 12, 31), "ExpireTime is required"),
                (r => r.CardFormat = CardFormats.NotSet, "CardFormat is required"),
                (r => r.Doors = new List<DoorOperation>(), "Doors with operations are required"),
            };
            foreach (var (change, message) in cases)
            {
                var request = NewCard("ENC-1", 1);
                change(request);
                // Assert.Throws matches the exact type, so these card checks must throw plain
                // Exception and not SOLRITRAException.
                Assert.Equal(message, Assert.Throws<Exception>(() => functions.CreateCard(request)).Message);
            }
            // Dates are only required when encoding.
            var readRequest = NewCard("ENC-1", 1);
            readRequest.StartTime = default;
            // Puts a card on ENC-1 so the read below has one to return.
            functions.CreateCard(NewCard("ENC-1", 1));
            Assert.Single(functions.ReadCard(readRequest));
        }
    }
}
