using System;
using System.Collections.Generic;
using System.Text;

namespace Brirolin.CALVAREL.Library
{
	//
	// Defines structure of UHLL handshake message
	//
    // The following is c++ style structure and we could not read/write this directly in to streams in C#.
    //	typedef struct UHLL_Handshake
    //	{
    //		char	cEnvelopeHead;										// identifies start of environment data block
    //		char	szReply[UHLL_HANDSHAKE_REPLY_SIZE];					// 2-byte ASCII code <<string>> use min of 5 chars in strcmps
    //		char	cEnvelopeTail;										// identifies end of environment data block
    //		char	cChecksum;											// XOR of chars from szReply and cEnvelopeTail	
    //	} UHLL_Handshake;
	//

	internal class UHLLPacket
	{
		
		byte[] m_thePacket;

        bool bExpectsACKResponse;

        public bool ExpectsACKResponse
        {
            get { return bExpectsACKResponse; }
            set { bExpectsACKResponse = value; }
        }


		/// <summary>
		/// An empty packet is head, tail, then the checksum of the tail alone, which is 0x03.
		/// </summary>
		public UHLLPacket()
		{
			m_thePacket		= new byte[3];
			m_thePacket[0]	= GetEnvelopHead();
			m_thePacket[1]	= GetEnvelopTail();
			m_thePacket[2]	= CalculateChecksum();

			this.bExpectsACKResponse = false;
		}


        /// <summary>
        /// Keeps the caller's array as the framed packet, without copying it and without checking
        /// the checksum.
        /// </summary>
        public UHLLPacket(byte[] packetData)
        {
			m_thePacket = packetData;

			bExpectsACKResponse = DetermineNeedForResponse();

        }

		private bool DetermineNeedForResponse()
		{
			bool bRtnVal = false;

			int nMsgType = GetMessageType();

			// 45 & 46 are ACK & NAK MSGs with special requirements
			if ((45 == nMsgType) || 
			   (46 == nMsgType))
			{
				bRtnVal = false;
			}
			else
			{
				bRtnVal = true;
			}

			return bRtnVal;
		}

		/// <summary>
		/// Reads bytes 1..2, which are the two type digits right after the envelope head. For a
		/// 3-byte packet with no body this reads the tail and checksum, which fail to parse and
		/// give 0.
		/// </summary>
		private int GetMessageType()
		{
			int nMsgType = 0;

            if (m_thePacket.Length >= 3)
            {
                int.TryParse(
				    Encoding.ASCII.GetString(m_thePacket, 1, 2), out nMsgType);
            }

			return nMsgType;
		}

		/// <summary>
		/// Frames the message as head, body, tail, checksum. The checksum must be calculated last,
		/// because it XORs the body and the tail already in place.
		/// </summary>
		public UHLLPacket(UHLLMessage thePacketData)
		{
			m_thePacket								= new byte[thePacketData.GetMessageBuffer().Length + 3];
			m_thePacket[0]							= GetEnvelopHead();
			thePacketData.GetMessageBuffer().CopyTo(m_thePacket, 1);
			m_thePacket[m_thePacket.Length - 2]		= GetEnvelopTail();
			m_thePacket[m_thePacket.Length - 1]		= CalculateChecksum();
            this.bExpectsACKResponse                = thePacketData.ExpectsACKResponse;
		}


		//
		// this function returns the message buffer without the packet envelope
		//
		public byte[] RemovePacketEnvelope()
		{
            // Strips one head byte and the final two bytes, tail and checksum. It returns an empty
            // array for a packet of 3 bytes or fewer.
            byte[] theBody;

            if (m_thePacket.Length > 3)
            {
                theBody = new byte[m_thePacket.Length - 3];

                // copy message into message buffer by getting size of message and removing header and tail
                Array.Copy(m_thePacket, 1, theBody, 0, m_thePacket.Length - 3);
            }
            else
            {
                theBody = new byte[0];
            }

            return theBody;
		}


		//
		// check for valid calculated checksum to stored checksum
		//
		public bool IsValidChecksum()
		{
			bool bRtnVal = false;

			// Requires at least one body byte, so a bare head/tail/checksum packet is reported
			// invalid.
			if (m_thePacket.Length > 3)
			{
				if (CalculateChecksum() == m_thePacket[m_thePacket.Length - 1])
				{
					bRtnVal = true;
				}
				else
					bRtnVal = false; // checksum compare failed
			}
			else
				bRtnVal = false; // packet is not long enough to contain valid message

			return bRtnVal;
		}


		//
		// Function:    CalculateChecksum
		// Description: Create the checksum for the message
		// Parameters:  None
		// Returns:     CheckSum -- the message checksum
		//
        // Calculate the check sum without regard to the encoding of buffer.  Check sum is calculated only on Bytes between start and
        // End delimiters.  We already know that this data is a valid ASCII data that we don't need to anything special to get the raw data.
        // If encoding different from ASCII is used than the count of bytes remains to be number of Bytes
		private byte CalculateChecksum()
		{
			byte btCheckSum=0; // default value will be returned if packet is not long enough

			if (m_thePacket.Length >= 3)
			{
				// XORs everything after the head up to and including the tail, leaving out the
				// head and the checksum itself. For example, body "00" gives 0x30^0x30^0x03 =
				// 0x03.
				for (int index = 1; index < m_thePacket.Length - 1; index++)
				{
					btCheckSum ^= m_thePacket[index];
				}
			}
			else
				btCheckSum = 0;

			return btCheckSum;
		}


		//
		// Function:    GetPacketBuffer
		// Description: Returns the packet data as a byte array
		// Parameters:  None
		// Returns:     the packet data as a byte array
		//
		public byte[] GetPacketBuffer()
		{
			return m_thePacket;
		}


		//
		// Function:    GetEnvelopHead
		// Description: Returns the standard envelop head character
		// Parameters:  None
		// Returns:     the standard envelop head character
		//
		public static byte GetEnvelopHead()
		{
			return 0x02;
		}


		//
		// Function:    GetEnvelopTail
		// Description: Returns the standard envelop tail character
		// Parameters:  None
		// Returns:     the standard envelop tail character
		//
		public static byte GetEnvelopTail()
		{
			return 0x03;
		}
	}
}
