using System;
using System.Collections.Generic;

namespace Brirolin.CALVAREL.Library
{
    /// <summary>
    /// Collects received bytes and hands out one whole packet (head 0x02, body, tail 0x03,
    /// checksum byte) at a time. Bytes before a head are dropped; a partial packet is kept for
    /// the next read. The checksum is not checked here. Called from the read thread and the
    /// packet timer, so every member locks.
    /// </summary>
    class CALVARELAccumulator
    {
        private readonly List<byte> theData = new List<byte>();
        private readonly object theLock = new object();

        public void AddData(byte[] data)
        {
            lock (theLock)
            {
                theData.AddRange(data);
            }
        }

        public UHLLPacket GetCompletePacket()
        {
            lock (theLock)
            {
                int head = theData.IndexOf(UHLLPacket.GetEnvelopHead());
                if (head < 0)
                {
                    theData.Clear();
                    return null;
                }
                theData.RemoveRange(0, head);

                // the checksum byte follows the tail
                int tail = theData.IndexOf(UHLLPacket.GetEnvelopTail(), 1);
                if (tail < 0 || tail + 1 >= theData.Count)
                {
                    return null;
                }

                byte[] packet = theData.GetRange(0, tail + 2).ToArray();
                theData.RemoveRange(0, tail + 2);
                return new UHLLPacket(packet);
            }
        }

        public void ClearAccumulator()
        {
            lock (theLock)
            {
                theData.Clear();
            }
        }
    }
}
