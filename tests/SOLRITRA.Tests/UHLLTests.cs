/*
 * Tests UHLLComm, the client side of a text-framed lodging link, against an in-process
 * LodgingLinkServer, and against a bare TCP Peer for byte-level cases. Every public event of each
 * UHLLComm is hooked by reflection to a Recorder that queues the event name and args into events.
 * Raised takes events by name, and Sent takes the next frame the server received and checks its
 * type, DMM and room. server.Send injects inbound frames written as a type followed by field=value
 * pairs. xUnit builds a new instance per test, so each test has its own server, client and queues,
 * torn down in Dispose.
 */
using Brirolin.UHLL;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UHLLServer;
using Xunit;

namespace SOLRITRA.Tests
{
    public class UHLLTests : IDisposable
    {
        /// <summary>
        /// Holds one event's name, so every handler writes to the shared queue tagged with that
        /// name.
        /// </summary>
        class Recorder
        {
            public string Name;
            public BlockingCollection<(string Name, object Args)> Events;
            /// <summary>
            /// Handler for (sender, args) events; it keeps the args object for the test to inspect.
            /// </summary>
            public void Record(object sender, EventArgs e) => Events.Add((Name, e));
            /// <summary>
            /// Handler for events whose delegate takes only the sender; null is queued in place of
            /// args.
            /// </summary>
            public void RecordSender(object sender) => Events.Add((Name, null));
        }

        /// <summary>
        /// Shared by every UHLLComm made through NewComm, including those a Peer connects, so Peer
        /// tests find their events here too.
        /// </summary>
        readonly BlockingCollection<(string Name, object Args)> events = new BlockingCollection<(string, object)>();
        /// <summary>
        /// Holds frames in arrival order. Sent takes them one at a time, so tests assert frames in
        /// the order they sent them.
        /// </summary>
        readonly BlockingCollection<UHLLFrame> received = new BlockingCollection<UHLLFrame>();
        readonly LodgingLinkServer server;
        readonly UHLLComm comm;

        public UHLLTests()
        {
            int port = TestPorts.Free();
            // Server log output is discarded.
            server = new LodgingLinkServer(port, TextWriter.Null);
            // Subscribed before Start so no frame can arrive unrecorded.
            server.OnMessage += received.Add;
            server.Start();
            comm = NewComm(port);
            // 0 means connected; later asserts show the other return codes.
            Assert.Equal(0, comm.Connect());
        }

        UHLLComm NewComm(int port)
        {
            // CommunicationType 3 is the TCP mode these tests and Peer use. Every frame taken
            // through Sent must carry DMM "100".
            var c = new UHLLComm { DestinationIPAddress = "127.0.0.1", DestinationIPPort = port, CommunicationType = 3, DMM = "100" };
            foreach (EventInfo e in typeof(UHLLComm).GetEvents())
            {
                var recorder = new Recorder { Name = e.Name, Events = events };
                // A delegate whose Invoke takes one parameter passes only the sender; any other
                // event is treated as (sender, args).
                bool senderOnly = e.EventHandlerType.GetMethod("Invoke").GetParameters().Length == 1;
                // CreateDelegate binds the chosen method to this recorder. Delegates accept
                // contravariant reference parameters, so Record(object, EventArgs) fits any
                // handler whose args type derives from EventArgs.
                e.AddEventHandler(c, Delegate.CreateDelegate(e.EventHandlerType, recorder, typeof(Recorder).GetMethod(senderOnly ? nameof(Recorder.RecordSender) : nameof(Recorder.Record))));
            }
            return c;
        }

        public void Dispose()
        {
            // The client disconnects before the server is disposed.
            comm.Disconnect();
            server.Dispose();
        }

        /// <summary>
        /// Fails after 5 seconds without a frame. When room is given, field 175 must carry it,
        /// since the RoomNumber set on each outbound args travels there.
        /// </summary>
        UHLLFrame Sent(int type, string room = null)
        {
            Assert.True(received.TryTake(out var frame, 5000), "nothing received for type " + type);
            Assert.Equal(type, frame.Type);
            Assert.Equal("100", frame.DMM);
            if (room != null)
                Assert.Equal(room, frame.Value(175));
            return frame;
        }

        /// <summary>
        /// Events already taken from the queue while looking for another name, kept in order for
        /// later calls.
        /// </summary>
        readonly System.Collections.Generic.List<(string Name, object Args)> seen = new System.Collections.Generic.List<(string, object)>();

        /// <summary>Waits for the next event of that name; events of other names stay for later.</summary>
        T Raised<T>(string name)
        {
            // An earlier call may already have pulled the wanted event, so the held list is
            // searched first.
            int at = seen.FindIndex(e => e.Name == name);
            // Pulls events, waiting up to 5 seconds for each, until one has the name. Example: the
            // queue holds A then B and Raised("B") is called. A goes to seen while at stays -1,
            // then B is added at index 1 and returned. A later Raised("A") finds A in seen without
            // waiting.
            while (at < 0 && events.TryTake(out var e, 5000))
            {
                seen.Add(e);
                at = e.Name == name ? seen.Count - 1 : -1;
            }
            if (at < 0)
                throw new Xunit.Sdk.XunitException(name + " was not raised");
            var found = seen[at];
            seen.RemoveAt(at);
            // Sender-only events return null here.
            return (T)found.Args;
        }

        [Fact]
        public void Connect_ReportsItsReturnCodes()
        {
            Assert.True(comm.IsConnected());
            // A second Connect while connected returns 1, and after Disconnect a send returns 8.
            Assert.Equal(1, comm.Connect());
            comm.Disconnect();
            Assert.False(comm.IsConnected());
            Assert.Equal(8, comm.AreYouThere(new UHLLComm.AreYouThereMessageArgs()));

            // Connect returns 3 for CommunicationType 9 and 4 for port 0. It returns 7 when
            // nothing listens, because a port from TestPorts.Free is already released.
            Assert.Equal(3, new UHLLComm { DestinationIPAddress = "127.0.0.1", DestinationIPPort = 5000, CommunicationType = 9 }.Connect());
            Assert.Equal(4, new UHLLComm { DestinationIPAddress = "127.0.0.1", DestinationIPPort = 0, CommunicationType = 3 }.Connect());
            Assert.Equal(7, new UHLLComm { DestinationIPAddress = "127.0.0.1", DestinationIPPort = TestPorts.Free(), CommunicationType = 3 }.Connect());

            // A malformed address leaves no bound UDP socket behind to block the next Connect.
            var udp = new UHLLComm { DestinationIPAddress = "no address", DestinationIPPort = TestPorts.Free(), CommunicationType = 2 };
            // The FormatException from the address escapes Connect instead of becoming a return
            // code.
            Assert.Throws<FormatException>(() => udp.Connect());
            udp.DestinationIPAddress = "127.0.0.1";
            // The same object on the same port, now with a valid address, must connect.
            Assert.Equal(0, udp.Connect());
            udp.Disconnect();
        }

        [Fact]
        public void LinkControl_IsAcknowledged()
        {
            var start = new UHLLComm.LodgingLinkStartMessageArgs { GenericStatus = "1" };
            // The server acknowledges LodgingLinkStart. The acknowledgement raises OnUHLLSuccess
            // with the TransactionID read from these args after the call.
            comm.LodgingLinkStart(start);
            comm.LodgingLinkDescribe(new UHLLComm.LodgingLinkDescribeMessageArgs { FullName = "Host", DMM = "100" });
            comm.AreYouThere(new UHLLComm.AreYouThereMessageArgs());
            comm.LodgingLinkStop(new UHLLComm.LodgingLinkStopMessageArgs());
            // The frames come back in send order: 68 start, 50 describe, 21 are-you-there, 69
            // stop.
            Assert.Equal("1", Sent(68).Value(144));
            Assert.Equal("Host", Sent(50).Value(8));
            Sent(21);
            Sent(69);
            Assert.Equal(start.TransactionID, Raised<UHLLComm.UHLLAckNakArgs>("OnUHLLSuccess").TransactionID);
        }

        [Fact]
        public void GuestAndRoomMessages_GoOut()
        {
            comm.CheckInRoom(new UHLLComm.CheckInRoomMessageArgs { RoomNumber = "101", FullName = "Ada" });
            comm.CheckOutRoom(new UHLLComm.CheckOutRoomMessageArgs { RoomNumber = "101" });
            comm.CheckInGuest(new UHLLComm.CheckInGuestMessageArgs { RoomNumber = "101", AccountNumber = "A1" });
            comm.CheckOutGuest(new UHLLComm.CheckOutGuestMessageArgs { RoomNumber = "101" });
            comm.AddRoomNumber(new UHLLComm.AddRoomNumberMessageArgs { RoomNumber = "101" });
            comm.RoomMove(new UHLLComm.RoomMoveMessageArgs { RoomNumber = "101" });
            comm.Swap(new UHLLComm.SwapMessageArgs { RoomNumber = "101" });
            comm.GuestReservation(new UHLLComm.GuestReservationMessageArgs { RoomNumber = "101", NumberOfAdults = 2 });
            comm.GDPRWipeGuestData(new UHLLComm.GDPRWipeGuestDataMessageArgs { RoomNumber = "101" });
            comm.GuestName(new UHLLComm.GuestNameMessageArgs { RoomNumber = "101", LastName = "Lovelace" });
            comm.Group(new UHLLComm.GroupMessageArgs { RoomNumber = "101", GroupName = "Chess" });
            comm.VIP(new UHLLComm.VIPMessageArgs { RoomNumber = "101" });
            comm.Language(new UHLLComm.LanguageMessageArgs { RoomNumber = "101" });
            comm.RestoreGuest(new UHLLComm.RestoreGuestMessageArgs { StationNumber = "2101" });
            comm.CopyMailbox(new UHLLComm.CopyMailboxMessageArgs { StationNumber = "2101" });
            comm.AddExtension(new UHLLComm.AddExtensionMessageArgs { StationNumber = "2101" });
            comm.RemoveExtension(new UHLLComm.RemoveExtensionMessageArgs { StationNumber = "2101" });

            // One frame per call, in call order. The station-based messages at the end carry field
            // 174 instead of a room.
            Assert.Equal("Ada", Sent(14, "101").Value(8));
            Sent(15, "101");
            Assert.Equal("A1", Sent(48, "101").Value(106));
            Sent(49, "101");
            Sent(16, "101");
            Sent(18, "101");
            Sent(52, "101");
            // The adult count 2 travels as text in field 329.
            Assert.Equal("2", Sent(6, "101").Value(329));
            Sent(5, "101");
            Assert.Equal("Lovelace", Sent(93, "101").Value(95));
            Assert.Equal("Chess", Sent(94, "101").Value(319));
            Sent(64, "101");
            Sent(63, "101");
            foreach (int type in new[] { 65, 66, 76, 77 })
                Assert.Equal("2101", Sent(type).Value(174));
        }

        [Fact]
        public void StatusAndRestrictions_GoOut()
        {
            comm.MaidCode(new UHLLComm.MaidCodeMessageArgs { RoomNumber = "101" });
            comm.DoNotDisturb(new UHLLComm.DoNotDisturbMessageArgs { RoomNumber = "101", GenericStatus = "1" });
            comm.RestrictPhone(new UHLLComm.RestrictPhoneMessageArgs { StationNumber = "2101" });
            comm.RestrictMovie(new UHLLComm.RestrictMovieMessageArgs { RoomNumber = "101" });
            comm.CreditLimit(new UHLLComm.CreditLimitMessageArgs { RoomNumber = "101" });
            comm.MusicPreference(new UHLLComm.MusicPreferenceMessageArgs { RoomNumber = "101", MusicPreference = "jazz" });
            comm.RequestRoomStatus(new UHLLComm.RequestRoomStatusMessageArgs { RoomNumber = "101" });

            Sent(17, "101");
            Assert.Equal("1", Sent(19, "101").Value(144));
            Assert.Equal("2101", Sent(60).Value(174));
            Sent(75, "101");
            Sent(54, "101");
            Assert.Equal("jazz", Sent(95, "101").Value(321));
            // The server answers the status request with a room status event that reuses the
            // request's TransactionID.
            var request = Sent(35, "101");
            var status = Raised<UHLLComm.RoomStatusMessageArgs>("OnRoomStatusEvent");
            Assert.Equal(request.TransactionID, status.TransactionID);
            Assert.Equal("101", status.RoomNumber);

            // Replying with that TransactionID sends type 43 for the same transaction.
            comm.RoomStatus(new UHLLComm.RoomStatusMessageArgs { TransactionID = status.TransactionID, RoomNumber = "101" });
            Assert.Equal(request.TransactionID, Sent(43, "101").TransactionID);
        }

        [Fact]
        public void WakeUps_BothDirections()
        {
            var info = new UHLLComm.WakeUpInformationRequestMessageArgs { RoomNumber = "101" };
            comm.WakeUpInformationRequest(info);
            comm.WakeUpRequest(new UHLLComm.WakeUpRequestMessageArgs { RoomNumber = "101", Time = "0630" });
            comm.WakeUpStatus(new UHLLComm.WakeUpStatusMessageArgs { RoomNumber = "101" });
            // The outbound wake-up frames are 3, 71 and 72. The server answers the information
            // request with a response event for the same transaction and room.
            Sent(3, "101");
            Assert.Equal("0630", Sent(71, "101").Value(197));
            Sent(72, "101");
            var answer = Raised<UHLLComm.WakeUpInformationResponseMessageArgs>("OnWakeUpInformationResponseEvent");
            Assert.Equal((info.TransactionID, "101"), (answer.TransactionID, answer.RoomNumber));

            // Inbound direction: a type 3 frame from the server raises the request event, and the
            // client answers with type 4 under the same TransactionID.
            server.Send("3 175=102");
            var asked = Raised<UHLLComm.WakeUpInformationRequestMessageArgs>("OnWakeUpInformationRequestEvent");
            Assert.Equal("102", asked.RoomNumber);
            comm.WakeUpInformationResponse(new UHLLComm.WakeUpInformationResponseMessageArgs { TransactionID = asked.TransactionID, RoomNumber = "102" });
            Assert.Equal(asked.TransactionID, Sent(4, "102").TransactionID);
            // Field 197 carries the wake-up time into the event's Time.
            server.Send("71 175=102 197=0700");
            Assert.Equal("0700", Raised<UHLLComm.WakeUpRequestMessageArgs>("OnWakeUpRequestEvent").Time);
        }

        [Fact]
        public void FolioAndPOS_RequestsAreAnswered()
        {
            // The server asks for folio information. The three replies reuse its TransactionID and
            // go out as types 25, 26 and 27.
            server.Send("37 106=A1 175=101");
            var folio = Raised<UHLLComm.RequestFolioInformationMessageArgs>("OnRequestFolioInformationEvent");
            Assert.Equal("A1", folio.AccountNumber);
            comm.FolioInformation(new UHLLComm.FolioInformationMessageArgs { TransactionID = folio.TransactionID, AccountNumber = "A1", FullName = "Ada" });
            comm.FolioItem(new UHLLComm.FolioItemMessageArgs { TransactionID = folio.TransactionID, RoomNumber = "101" });
            comm.Balance(new UHLLComm.BalanceMessageArgs { TransactionID = folio.TransactionID, AccountNumber = "A1" });
            Assert.Equal((folio.TransactionID, "Ada"), (Sent(25).TransactionID, "Ada"));
            Assert.Equal(folio.TransactionID, Sent(26, "101").TransactionID);
            Assert.Equal("A1", Sent(27).Value(106));

            server.Send("39 106=A1");
            var checkout = Raised<UHLLComm.ExpressCheckoutRequestMessageArgs>("OnExpressCheckoutRequestEvent");
            comm.ExpressCheckout(new UHLLComm.ExpressCheckoutMessageArgs { TransactionID = checkout.TransactionID, AccountNumber = "A1" });
            Assert.Equal(checkout.TransactionID, Sent(34).TransactionID);

            // Tax and description are read from fields 288 and 292, with the tax parsed into a
            // number.
            server.Send("59 149=30.00 288=1.25 292=Soup");
            var data = Raised<UHLLComm.POSPostRequestDataMessageArgs>("OnPOSPostRequestDataEvent");
            Assert.Equal((1.25, "Soup"), (data.Tax, data.SelectedItemDescription));

            // ChargeAmount comes from field 149; "12.50" is read as 12.5.
            server.Send("61 106=A1 149=12.50");
            var post = Raised<UHLLComm.POSPostRequestMessageArgs>("OnPOSPostRequestEvent");
            Assert.Equal(12.5, post.ChargeAmount);
            comm.POSPostResponse(new UHLLComm.POSPostResponseMessageArgs { TransactionID = post.TransactionID, AccountNumber = "A1" });
            Assert.Equal(post.TransactionID, Sent(62).TransactionID);

            // The payment notification is answered with type 85, which carries the status in field
            // 144.
            server.Send("84 106=A1");
            var payment = Raised<UHLLComm.POSPaymentNotificationMessageArgs>("OnPOSPaymentNotificationEvent");
            comm.POSPaymentNotificationResponse(new UHLLComm.POSPaymentNotificationResponseMessageArgs { TransactionID = payment.TransactionID, GenericStatus = "OK" });
            Assert.Equal("OK", Sent(85).Value(144));
        }

        [Fact]
        public void Amounts_GoAndComeWithAPointUnderACommaCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so passing here shows that amounts on the wire
            // use a point in both directions whatever the culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // A raw Peer lets the test read the client's exact bytes and write frames of any
                // type to it.
                using var peer = new Peer();
                var client = peer.Connect(NewComm(peer.Port));
                client.ResyncData(new UHLLComm.ResyncDataMessageArgs { RoomNumber = "101", BalanceAmount = 12.5 });
                // 12.5 goes out as "12.50": two decimals and a point.
                Assert.Equal("12.50", peer.Read().Value(150));
                // Each tuple gives an inbound type, the field holding the amount, the event
                // raised, and the args member to read.
                foreach (var (type, dfid, name, member) in new[] { (38, 149, "OnPostEvent", "ChargeAmount"), (61, 149, "OnPOSPostRequestEvent", "ChargeAmount"),
                    (67, 149, "OnPostCallChargeEvent", "ChargeAmount"), (80, 150, "OnResyncDataEvent", "BalanceAmount"), (84, 149, "OnPOSPaymentNotificationEvent", "ChargeAmount") })
                {
                    // TransactionID is set to the type only to keep each frame distinct.
                    peer.Write(new UHLLFrame { Type = type, TransactionID = type, Fields = { new System.Collections.Generic.KeyValuePair<int, string>(dfid, "1234.56") } }.ToPacket());
                    object args = Raised<object>(name);
                    // Some args types expose the amount as a field and others as a property, so
                    // the field is tried first and the property second.
                    Assert.Equal(1234.56, args.GetType().GetField(member)?.GetValue(args) ?? args.GetType().GetProperty(member).GetValue(args));
                }
                client.Disconnect();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GuestMessages_GoOut()
        {
            // The outbound guest message frames are 28, 90, 47 and 22. The server answers the
            // count request with a MessageCount event for the room.
            comm.GuestMessageStatus(new UHLLComm.GuestMessageStatusMessageArgs { RoomNumber = "101", UnreadMessageCount = "2" });
            comm.GuestMessageTextOnline(new UHLLComm.GuestMessageTextOnlineMessageArgs { RoomNumber = "101", GMMsgText = "Hello" });
            comm.DirectedMessage(new UHLLComm.DirectedMessageArgs { TextString = "Hi" });
            comm.RequestMessageCount(new UHLLComm.RequestMessageCountMessageArgs { RoomNumber = "101" });
            Assert.Equal("2", Sent(28, "101").Value(171));
            Assert.Equal("Hello", Sent(90, "101").Value(162));
            Assert.Equal("Hi", Sent(47).Value(1));
            Sent(22, "101");
            Assert.Equal("101", Raised<UHLLComm.MessageCountMessageArgs>("OnMessageCountEvent").RoomNumber);

            // The server requests a guest message. The header, caller and text replies go out as
            // 29, 31 and 33 under its TransactionID.
            server.Send("30 175=101");
            int id = Raised<UHLLComm.GuestMessageRequestMessageArgs>("OnGuestMessageRequestEvent").TransactionID;
            comm.GuestMessageHeader(new UHLLComm.GuestMessageHeaderMessageArgs { TransactionID = id, GMMsgNumber = "1" });
            comm.GuestMessageCaller(new UHLLComm.GuestMessageCallerMessageArgs { TransactionID = id });
            comm.GuestMessageText(new UHLLComm.GuestMessageTextMessageArgs { TransactionID = id, GMMsgText = "Call home" });
            Assert.Equal(id, Sent(29).TransactionID);
            Assert.Equal(id, Sent(31).TransactionID);
            Assert.Equal("Call home", Sent(33).Value(162));
        }

        [Fact]
        public void KeysRfidAndParking_AreAnswered()
        {
            // The args objects are kept so their TransactionIDs can be matched to the answer
            // events afterwards.
            var link = new UHLLComm.KeyLinkRequestMessageArgs();
            var create = new UHLLComm.KeyCreateRequestMessageArgs { RoomNumber = "101", AccountNumber = "A1" };
            var read = new UHLLComm.KeyReadRequestMessageArgs { TerminalNumber = "T1" };
            var write = new UHLLComm.RFIDWriteRequestMessageArgs { RoomNumber = "101" };
            var rfid = new UHLLComm.RFIDReadRequestMessageArgs { TerminalNumber = "T1" };
            var parking = new UHLLComm.ParkingRequestMessageArgs { RoomNumber = "101", NumberOfVehicles = 0 };
            comm.KeyLinkRequest(link);
            comm.KeyCreateRequest(create);
            comm.KeyReadRequest(read);
            comm.RFIDWriteRequest(write);
            comm.RFIDReadRequest(rfid);
            comm.ParkingRequest(parking);

            Sent(55);
            Assert.Equal("A1", Sent(57, "101").Value(106));
            Assert.Equal("T1", Sent(96).Value(181));
            Sent(86, "101");
            Sent(88);
            // A vehicle count of 0 is still sent, as "0" in field 341.
            Assert.Equal("0", Sent(7, "101").Value(341));
            // The server answers each request, and each answer event carries its request's
            // TransactionID.
            Assert.Equal(link.TransactionID, Raised<UHLLComm.KeyLinkMessageArgs>("OnKeyLinkEvent").TransactionID);
            Assert.Equal(create.TransactionID, Raised<UHLLComm.KeyCreateMessageArgs>("OnKeyCreateEvent").TransactionID);
            Assert.Equal(read.TransactionID, Raised<UHLLComm.KeyReadResponseMessageArgs>("OnKeyReadResponseEvent").TransactionID);
            Assert.Equal(write.TransactionID, Raised<UHLLComm.RFIDWriteResponseMessageArgs>("OnRFIDWriteResponseEvent").TransactionID);
            Assert.Equal(rfid.TransactionID, Raised<UHLLComm.RFIDReadResponseMessageArgs>("OnRFIDReadResponseEvent").TransactionID);
            Assert.Equal(parking.TransactionID, Raised<UHLLComm.ParkingResponseMessageArgs>("OnParkingResponseEvent").TransactionID);
        }

        [Fact]
        public void Resync_BothDirections()
        {
            // Outbound resync sends 78, 80 and 82, and each is answered by a response event.
            comm.ResyncStart(new UHLLComm.ResyncStartMessageArgs { RoomNumber = "101" });
            comm.ResyncData(new UHLLComm.ResyncDataMessageArgs { RoomNumber = "101", BalanceAmount = 0, FullName = "Ada" });
            comm.ResyncEnd(new UHLLComm.ResyncEndMessageArgs { DMM = "100" });
            Sent(78, "101");
            // A zero balance still goes out as "0.00".
            Assert.Equal("0.00", Sent(80, "101").Value(150));
            Sent(82);
            Raised<UHLLComm.ResyncStartResponseMessageArgs>("OnResyncStartResponseEvent");
            Raised<UHLLComm.ResyncDataResponseMessageArgs>("OnResyncDataResponseEvent");
            Raised<UHLLComm.ResyncEndResponseMessageArgs>("OnResyncEndResponseEvent");

            // Inbound resync: the client answers start, data and end with 79, 81 and 83, all
            // reusing the start message's TransactionID.
            server.Send("78 175=102");
            int id = Raised<UHLLComm.ResyncStartMessageArgs>("OnResyncStartEvent").TransactionID;
            comm.ResyncStartResponse(new UHLLComm.ResyncStartResponseMessageArgs { TransactionID = id, GenericStatus = "OK" });
            server.Send("80 175=102 8=Bob");
            Assert.Equal("Bob", Raised<UHLLComm.ResyncDataMessageArgs>("OnResyncDataEvent").FullName);
            comm.ResyncDataResponse(new UHLLComm.ResyncDataResponseMessageArgs { TransactionID = id });
            server.Send("82 178=999");
            Raised<UHLLComm.ResyncEndMessageArgs>("OnResyncEndEvent");
            comm.ResyncEndResponse(new UHLLComm.ResyncEndResponseMessageArgs { TransactionID = id });
            Assert.Equal(id, Sent(79).TransactionID);
            Assert.Equal(id, Sent(81).TransactionID);
            Assert.Equal(id, Sent(83).TransactionID);
        }

        [Fact]
        public void EveryInboundType_RaisesItsEventWithFields()
        {
            // Inbound types that must each raise exactly one event.
            int[] types = { 3, 4, 8, 17, 19, 24, 30, 32, 35, 36, 37, 38, 39, 40, 41, 42, 43, 47, 50, 56, 59, 61, 67, 68, 69, 70, 71, 72, 75, 78, 79, 80, 81, 82, 83, 84, 87, 89, 95, 97 };
            // The values the frame below puts into its fields; at least one of them must appear on
            // the raised args.
            string[] sent = { "hello", "A1", "S1", "101", "G", "100", "L1", "9", "T1" };
            foreach (int type in types)
            {
                // The same set of fields goes with every type, so each handler can pick whichever
                // fields it reads.
                server.Send(type + " 1=hello 106=A1 174=S1 175=101 144=G 178=100 345=L1 146=9 181=T1");
                Assert.True(events.TryTake(out var e, 5000), "no event for type " + type);
                // HeaderDMM is left out of the check, so the match has to come from another
                // member. Both fields and properties are read because args types use either.
                var values = e.Args.GetType().GetFields().Where(f => f.Name != "HeaderDMM").Select(f => f.GetValue(e.Args)?.ToString())
                    .Concat(e.Args.GetType().GetProperties().Select(p => p.GetValue(e.Args)?.ToString()));
                Assert.True(values.Any(sent.Contains), e.Name + " for type " + type + " carries no field");
            }
            // Nothing extra is queued, so no type raised a second event.
            Assert.Empty(events);
        }

        /// <summary>A bare TCP peer that answers as a test tells it to.</summary>
        class Peer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which the constructor reads back.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            NetworkStream stream;
            public int Port;

            public Peer()
            {
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            }

            /// <summary>
            /// The client connects first. Its connection waits in the listen backlog, so
            /// AcceptTcpClient returns at once.
            /// </summary>
            public UHLLComm Connect(UHLLComm client)
            {
                client.Connect();
                stream = listener.AcceptTcpClient().GetStream();
                return client;
            }

            /// <summary>
            /// All parts go out in one write, so the client may receive several frames, or part of
            /// one, in a single read.
            /// </summary>
            public void Write(params byte[][] parts) => stream.Write(parts.SelectMany(p => p).ToArray());

            /// <summary>
            /// Returns null when no full frame arrives within timeout milliseconds: the read
            /// timeout surfaces as IOException, and tests use the null to assert silence.
            /// </summary>
            public UHLLFrame Read(int timeout = 5000)
            {
                stream.ReadTimeout = timeout;
                var bytes = new System.Collections.Generic.List<byte>();
                try
                {
                    int b;
                    // Reads bytes up to and including the one after the 0x03 end marker. The loop
                    // reads that byte without adding it, and the line below appends it. The first
                    // byte is never taken as the end.
                    while ((b = stream.ReadByte()) >= 0 && !(bytes.Count > 1 && bytes[^1] == 3))
                        bytes.Add((byte)b);
                    bytes.Add((byte)b);
                }
                catch (IOException) { return null; }
                // Drops the leading byte and the last two, the end marker and the byte after it,
                // leaving the frame text. Example: the bytes [s, '1', '7', 0x03, c] give Count 5,
                // so the text starts at index 1 with length 2 and reads "17".
                return UHLLFrame.Parse(Encoding.ASCII.GetString(bytes.ToArray(), 1, bytes.Count - 3));
            }

            public void Dispose() => listener.Stop();
        }

        /// <summary>
        /// Builds one framed packet holding only the room in field 175.
        /// </summary>
        static byte[] Frame(int type, int transaction, string room) =>
            new UHLLFrame { Type = type, TransactionID = transaction, Fields = { new System.Collections.Generic.KeyValuePair<int, string>(175, room) } }.ToPacket();

        [Fact]
        public void BadChecksum_IsNakedAndRaisesNothing()
        {
            using var peer = new Peer();
            var client = peer.Connect(NewComm(peer.Port));
            byte[] bad = Frame(17, 5, "101");
            // Flipping bits in the byte after the end marker spoils the checksum the client
            // checks.
            bad[^1] ^= 0x55;
            peer.Write(bad);
            var nak = peer.Read();
            // The client sends a NAK, type 46, with the frame's TransactionID 5.
            Assert.Equal((46, 5), (nak.Type, nak.TransactionID));
            // Gives the client time to raise any event it should not.
            Thread.Sleep(200);
            Assert.Empty(events);
            client.Disconnect();
        }

        [Fact]
        public void NakThenSilence_ResendTwiceThenDeviceNotResponding()
        {
            using var peer = new Peer();
            var client = peer.Connect(NewComm(peer.Port));
            client.AreYouThere(new UHLLComm.AreYouThereMessageArgs());
            var first = peer.Read();
            // A NAK for the are-you-there frame raises OnUHLLFailure with that frame's
            // TransactionID.
            peer.Write(new UHLLFrame { Type = 46, TransactionID = first.TransactionID }.ToPacket());
            Assert.Equal(first.TransactionID, Raised<UHLLComm.UHLLAckNakArgs>("OnUHLLFailure").TransactionID);
            // The client then resends the message twice and sends nothing more within 2.5 seconds.
            Assert.Equal(21, peer.Read().Type);
            Assert.Equal(21, peer.Read().Type);
            Assert.Null(peer.Read(2500));
            // OnDeviceNotResponding is a sender-only event, so Raised returns null; if the event
            // were missing, Raised would throw instead.
            Assert.Null(Raised<object>("OnDeviceNotResponding"));
            client.Disconnect();
        }

        [Fact]
        public void Accumulator_TakesEveryFrameOfARead_AndKeepsAPartialOne()
        {
            using var peer = new Peer();
            var client = peer.Connect(NewComm(peer.Port));
            byte[] third = Frame(17, 3, "103");
            // One write holds stray bytes, including 0x03, ahead of any frame, then two complete
            // frames, then only the first six bytes of a third.
            peer.Write(new byte[] { 0x33, 0x03, 0x41 }, Frame(17, 1, "101"), Frame(19, 2, "102"), third.Take(6).ToArray());
            Assert.Equal("101", Raised<UHLLComm.MaidCodeMessageArgs>("OnMaidCodeEvent").RoomNumber);
            Assert.Equal("102", Raised<UHLLComm.DoNotDisturbMessageArgs>("OnDoNotDisturbEvent").RoomNumber);
            // The client acknowledges both complete frames with their TransactionIDs, 1 and 2.
            Assert.Equal(new[] { 1, 2 }, new[] { peer.Read().TransactionID, peer.Read().TransactionID });
            // The rest of the third frame completes the partial the client kept, which then raises
            // its event.
            peer.Write(third.Skip(6).ToArray());
            Assert.Equal("103", Raised<UHLLComm.MaidCodeMessageArgs>("OnMaidCodeEvent").RoomNumber);
            client.Disconnect();
        }
    }
}
