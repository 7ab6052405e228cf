using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Brirolin.CALVAREL.Library
{
    /// <summary>
    /// Sends one message at a time: queued messages wait until the outstanding one is acknowledged
    /// or given up on, and incoming bytes are collected into packets.
    /// </summary>
    class CALVARELTransactionManager
    {
        // Exposed Event that notifies the main library when a transaction event occurs (waiting for ack timeout etc)
        public delegate void ResponseTimerFired(object calvarelTransactionManager);
        public event ResponseTimerFired OnResponseTimerFired;

        // Private data members..
        private CALVARELAccumulator theAccumulator;
        private Queue<UHLLMessage> theOutboundQueue;
        private UHLLMessage theOutstandingMessage;

        /// <summary>
        /// Both timers fire once after 2 seconds on a thread-pool thread; the fields they touch are
        /// not locked.
        /// </summary>
        private System.Timers.Timer theCompletePacketTimer;
        private System.Timers.Timer theResponseTimer;

        private int outstandingMessageCounter;
    
     
        
        public CALVARELTransactionManager()
        {
            theAccumulator = new CALVARELAccumulator();
            theOutboundQueue = new Queue<UHLLMessage>();
            theOutstandingMessage = null;
            outstandingMessageCounter = 0;

            theCompletePacketTimer = new System.Timers.Timer(2000.0);
            theCompletePacketTimer.Elapsed += new ElapsedEventHandler(theCompletePacketTimer_Elapsed);
            theCompletePacketTimer.AutoReset = false;

            theResponseTimer = new System.Timers.Timer(2000.0);
            theResponseTimer.Elapsed+=new ElapsedEventHandler(theResponseTimer_Elapsed);
            theResponseTimer.AutoReset = false;
        }


        private void theResponseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //call the event notification method to notify of the timer expiry
            if (OnResponseTimerFired != null)
            {
                OnResponseTimerFired(this);
            }
        }

        private void theCompletePacketTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Throws away a partial packet that was not completed within 2 seconds of its first
            // bytes.
            theAccumulator.ClearAccumulator();
        }

        public void AddDataToAccumulator(byte[] theData)
        {
            theAccumulator.AddData(theData);
            // Starting only when stopped makes the 2 seconds run from the first bytes of a packet,
            // not the latest.
            if (theCompletePacketTimer.Enabled == false)
            {
                theCompletePacketTimer.Start();
            }
        }

        public bool ProcessInboundData(out UHLLPacket thePacket)
        {
            bool bReturn = false;

            thePacket = theAccumulator.GetCompletePacket();
            
            if (thePacket != null)
            {
                theCompletePacketTimer.Stop();
                bReturn = true;
            }

            return bReturn;
        }

        public bool ShouldResendOutstandingMessage(UHLLPacket thePacket,out bool bIsDNR)
        {
            bool bReturn = false;
            bIsDNR = false;

            //if received packet does not need an ACK, check it to see if it is expected for the outstanding message. 
            if (thePacket.ExpectsACKResponse == false)
            {
                //check the transaction/sequence
                if (theOutstandingMessage != null)
                {
                    // Only a reply matching both the transaction ID and the sequence number of the
                    // outstanding message stops the response timer.
                    UHLLMessage temp = new UHLLMessage(thePacket.RemovePacketEnvelope());
                    if (theOutstandingMessage.GetTransID() == temp.GetTransID())
                    {
                        if (theOutstandingMessage.GetSequenceNum() == temp.GetSequenceNum())
                        {
                            theResponseTimer.Stop();
                            try
                            {
                                //check for ack
                                if (temp.GetMessageType() == 45)
                                {
                                    theOutstandingMessage = null;
                                    outstandingMessageCounter = 0;
                                    // no retry
                                }
                                else
                                {
                                    // for other messages (ack invalid checksum, or unexpected parameters),
                                    // retry up to two additional times
                                    bReturn = ShouldRetryOutstandingMessage(out bIsDNR);
                                    // the out bIsDNR is set if we reach the retry limit and want to release the port
                                }
                            }
                            catch (UHLLMessage.InvalidUHLLMessageException)
                            {
                                //ignore the response as we cannot read it
                                //and fall through, as we do not want to interrupt our retrying this command 
                            }
                        }
                    }
                }
            }

            return bReturn;
        }

        public bool GetReplyMessage(UHLLPacket thePacket, out UHLLMessage theReplyMessage)
        {
            bool bReturn = false;
            UHLLMessage tempMessage;

            //is the packet checksum valid?
            if (thePacket.IsValidChecksum())
            {
                //Yes, generate a response if it requires one
                if (thePacket.ExpectsACKResponse)
                {
                    tempMessage = new UHLLMessage(thePacket.RemovePacketEnvelope());
                    tempMessage.SetMessageType(45);
                    theReplyMessage = new UHLLMessage(tempMessage.GetMessageHeaderData());
                }
                else
                {
                    theReplyMessage = null;
                }
                bReturn = true;
            }
            else
            {
                //No, generate a response if it requires one
                if (thePacket.ExpectsACKResponse)
                {
                    tempMessage = new UHLLMessage(thePacket.RemovePacketEnvelope());
                    tempMessage.SetMessageType(46);
                    theReplyMessage = new UHLLMessage(tempMessage.GetMessageHeaderData());
                }
                else
                {
                    theReplyMessage = null;
                }
                bReturn = false;
            }

            return bReturn;
        }

        public UHLLMessage GetOutstandingMessageForResend()
        {
            theResponseTimer.Stop();

            if (theOutstandingMessage != null)
            {
                // The counter counts sends including the first one, and
                // ShouldRetryOutstandingMessage allows resending while it is at most 2.
                outstandingMessageCounter++;
                theResponseTimer.Start();
            }
            else
            {
                outstandingMessageCounter = 0;
            }

            return theOutstandingMessage;
        }

        public UHLLMessage GetNextMessage()
        {
            // Dequeue throws on an empty queue, so callers check CanSendData first.
            outstandingMessageCounter = 1; //only the initial request counts
            theOutstandingMessage = theOutboundQueue.Dequeue();
            theResponseTimer.Stop();

            if (theOutstandingMessage != null)
            {
                theResponseTimer.Start();
            }

            return theOutstandingMessage;
        }

        public void AddOutboundMessage(UHLLMessage theMessage)
        {
            theOutboundQueue.Enqueue(theMessage);
        }

        public bool ShouldRetryOutstandingMessage(out bool bIsDNR)
        {
            bool bReturn = false;
            bIsDNR = false;

            // With the first send counted as 1, this allows two resends before giving up, three
            // sends in total.
            if (outstandingMessageCounter <= 2)
            {
                bReturn = true;
            }
            else
            {
                //Feedback that perhaps DNR key is off, no response
                //clear the queue and outstanding message so that failure feedback can be returned
                bIsDNR = true;

                theOutstandingMessage = null;
                outstandingMessageCounter = 0;
                // Queued messages are dropped as well, so nothing more is sent to a device that
                // has stopped answering.
                theOutboundQueue.Clear();

            }

            return bReturn;
        }

        public bool CanSendData()
        {
            bool bReturn = false;

            // Sending waits while any message is still awaiting its acknowledgement.
            if ((theOutstandingMessage == null) && (theOutboundQueue.Count() > 0))
            {
                bReturn = true;
            }

            return bReturn;
        }




    }
}
