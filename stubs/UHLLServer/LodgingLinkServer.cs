// STAND-IN: replaces the UHLL lodging-link server, which can't be had here. Written from the wire
// format as 006's UHLLPacket and UHLLMessage write and read it: frames of 0x02, body, 0x03 and an
// XOR checksum; a body of type (2), DMM (3), secondary type (2), transaction id (4), sequence (4),
// then triplets of DFID (3), length (3) and data. It NAKs a bad checksum, ACKs every other frame
// that is not an ACK/NAK, prints what it receives, answers requests that have a reply type, and
// sends the client each line typed on standard input ("type DFID=value ...").
// Start: dotnet run --project stubs/UHLLServer -- <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UHLLServer
{
    public class UHLLFrame
    {
        public int Type;
        public string DMM = LodgingLinkServer.ServerDMM;
        public int TransactionID;
        public int Sequence;
        public List<KeyValuePair<int, string>> Fields = new List<KeyValuePair<int, string>>();

        public string Value(int dfid) => Fields.Where(f => f.Key == dfid).Select(f => f.Value).FirstOrDefault();

        public static UHLLFrame Parse(string body)
        {
            var frame = new UHLLFrame
            {
                Type = int.Parse(body.Substring(0, 2)),
                DMM = body.Substring(2, 3),
                TransactionID = int.Parse(body.Substring(7, 4)),
                Sequence = int.Parse(body.Substring(11, 4))
            };
            for (int at = 15; at + 6 <= body.Length;)
            {
                int dfid = int.Parse(body.Substring(at, 3)), length = int.Parse(body.Substring(at + 3, 3));
                frame.Fields.Add(new KeyValuePair<int, string>(dfid, body.Substring(at + 6, length)));
                at += 6 + length;
            }
            return frame;
        }

        public byte[] ToPacket()
        {
            string body = Type.ToString("00") + DMM + "00" + TransactionID.ToString("0000") + Sequence.ToString("0000")
                + string.Concat(Fields.Select(f => f.Key.ToString("000") + f.Value.Length.ToString("000") + f.Value));
            byte[] packet = new byte[body.Length + 3];
            packet[0] = 0x02;
            Encoding.ASCII.GetBytes(body).CopyTo(packet, 1);
            packet[packet.Length - 2] = 0x03;
            packet[packet.Length - 1] = Checksum(packet);
            return packet;
        }

        public static byte Checksum(byte[] packet) => packet.Skip(1).Take(packet.Length - 2).Aggregate((byte)0, (x, b) => (byte)(x ^ b));

        public override string ToString() => $"type {Type} DMM {DMM} trans {TransactionID} seq {Sequence}" + string.Concat(Fields.Select(f => $" | {f.Key}={f.Value}"));
    }

    public class LodgingLinkServer : IDisposable
    {
        public const string ServerDMM = "999";
        const int Ack = 45, Nak = 46;

        // Request type -> reply type.
        static readonly Dictionary<int, int> Replies = new Dictionary<int, int>
        {
            [3] = 4, [7] = 8, [22] = 42, [35] = 43, [55] = 56, [57] = 70, [78] = 79, [80] = 81, [82] = 83, [86] = 87, [88] = 89, [96] = 97
        };

        readonly TcpListener listener;
        readonly TextWriter log;
        readonly object writeLock = new object();
        readonly AutoResetEvent answered = new AutoResetEvent(false);
        NetworkStream client;
        int nextTransactionID = 1;

        /// <summary>Raised for each frame received that is not an ACK/NAK.</summary>
        public event Action<UHLLFrame> OnMessage;

        public LodgingLinkServer(int port, TextWriter log)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.log = log;
        }

        public static void Main(string[] args)
        {
            using var server = new LodgingLinkServer(int.Parse(args[0]), Console.Out);
            server.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + args[0] + "; type a message as: type DFID=value ...");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try { if (line.Trim().Length > 0) server.Send(line); }
                catch (Exception ex) { Console.WriteLine("! " + ex.Message); }
            }
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var connection = listener.AcceptTcpClient();
                        new Thread(() => Serve(connection)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient connection)
        {
            var stream = connection.GetStream();
            client = stream;
            log.WriteLine("client connected");
            var pending = new List<byte>();
            var buffer = new byte[8192];
            int read;
            try
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.AddRange(buffer.Take(read));
                    int head, tail;
                    while ((head = pending.IndexOf(0x02)) >= 0 && (tail = pending.IndexOf(0x03, head)) >= 0 && tail + 1 < pending.Count)
                    {
                        byte[] packet = pending.GetRange(head, tail + 2 - head).ToArray();
                        pending.RemoveRange(0, tail + 2);
                        Handle(stream, packet);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException) { }
            log.WriteLine("client disconnected");
        }

        void Handle(NetworkStream stream, byte[] packet)
        {
            var frame = UHLLFrame.Parse(Encoding.ASCII.GetString(packet, 1, packet.Length - 3));
            if (UHLLFrame.Checksum(packet) != packet[packet.Length - 1])
            {
                log.WriteLine("<- bad checksum: " + frame);
                Write(stream, new UHLLFrame { Type = Nak, TransactionID = frame.TransactionID, Sequence = frame.Sequence });
                return;
            }
            log.WriteLine("<- " + frame);
            if (frame.Type == Ack || frame.Type == Nak)
            {
                answered.Set();
                return;
            }
            Write(stream, new UHLLFrame { Type = Ack, TransactionID = frame.TransactionID, Sequence = frame.Sequence });
            OnMessage?.Invoke(frame);
            if (Replies.TryGetValue(frame.Type, out int replyType))
            {
                var reply = new UHLLFrame { Type = replyType, TransactionID = frame.TransactionID };
                reply.Fields.AddRange(frame.Fields.Where(f => f.Key == 106 || f.Key == 175));
                Write(stream, reply);
            }
        }

        void Write(NetworkStream stream, UHLLFrame frame)
        {
            lock (writeLock)
            {
                stream.Write(frame.ToPacket());
            }
            log.WriteLine("-> " + frame);
        }

        /// <summary>
        /// Sends "type DFID=value ..." to the client and waits for its ACK or NAK.
        /// </summary>
        public void Send(string line)
        {
            string[] parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var frame = new UHLLFrame { Type = int.Parse(parts[0]), TransactionID = Interlocked.Increment(ref nextTransactionID) };
            foreach (string part in parts.Skip(1))
            {
                string[] pair = part.Split('=', 2);
                frame.Fields.Add(new KeyValuePair<int, string>(int.Parse(pair[0]), pair[1]));
            }
            if (!SpinWait.SpinUntil(() => client != null, 5000))
                throw new InvalidOperationException("No client is connected");
            answered.Reset();
            Write(client, frame);
            if (!answered.WaitOne(5000))
                log.WriteLine("! no answer from the client");
        }

        public void Dispose() => listener.Stop();
    }
}
