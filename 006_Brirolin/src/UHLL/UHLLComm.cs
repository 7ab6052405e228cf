using System;
using System.Runtime.InteropServices;
using Brirolin.CALVAREL.Library;

namespace Brirolin.UHLL
{
    /// <summary>
    /// This is the COM interface for the UHLL implementation.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual),
    GuidAttribute("570A345D-8E78-4e82-BC9E-B20385C0E258")]
    public partial class UHLLComm
    {
        private HPDIPPort thePort;                                          // CALVAREL IP Port to handle transport services
        private CALVARELTransactionManager theTransactionManager;                // Manages transaction state and message flows
        private CALVARELTransactionIDManager theTransIDManager;                  // Manages transaction IDs
        private Object theLock;                                             // Object for lock

        /// <summary>
        /// IP address of the server (i.e. the PMS).
        /// </summary>
        internal string _destinationIPAddress;                                       // Server IP address
        /// <summary>
        /// The address is read only by Connect, so changing it while connected has no effect until
        /// the next Connect.
        /// </summary>
        public string DestinationIPAddress { get { return _destinationIPAddress; } set { _destinationIPAddress = value; } }

        /// <summary>
        /// Port number of the server.
        /// </summary>
        internal int _destinationIPPort = 0;                                          // Server port number.
        public int DestinationIPPort { get { return _destinationIPPort; } set { _destinationIPPort = value; } }

        /// <summary>
        /// This is an identification string that names the DMM utilizing this communications component.
        /// </summary>
        internal string _dmm;                                                         // DMM string.
        public string DMM { get { return _dmm; } set { _dmm = value; } }

        /// <summary>
        /// The type of communication to use for connecting with the server (i.e. the PMS).
        /// The currently supported modes are CALVAREL_COMMTYPE_TCP and CALVAREL_COMMTYPE_UDP
        /// </summary>
        internal int _communicationType;                                              // Communication type (i.e. TCP/UDP).
        public int CommunicationType { get { return _communicationType; } set { _communicationType = value; } }

        /// <summary>
        /// The link_id that is used to identify this lodging port to the server.
        /// </summary>
        internal long _lodgingLinkID = 0;                                             // Link ID for the lodging port.
        /// <summary>
        /// The link ID is stored here, but nothing in this file reads it.
        /// </summary>
        public long LodgingLinkID { get { return _lodgingLinkID; } set { _lodgingLinkID = value; } }

        /// <summary>
        /// This value can be set to true in order to enable internal message event logging.
        /// </summary>
        internal bool _eventLogging = false;                                          // Enables internal message event logging.
        /// <summary>
        /// The logging flag is stored here, but nothing in this file reads it.
        /// </summary>
        public bool EventLogging { get { return _eventLogging; } set { _eventLogging = value; } }

        /// <summary>
        /// UHLLComm constructor.
        /// </summary>
        public UHLLComm()
        {
            theTransactionManager = new CALVARELTransactionManager();
            // The timer handler is attached before any message can be queued, so a timeout is
            // never missed.
            theTransactionManager.OnResponseTimerFired += new CALVARELTransactionManager.ResponseTimerFired(theTransactionManager_OnResponseTimerFired);
            thePort = new HPDIPPort();
            // The port handlers are attached in the constructor, so events can fire as soon as
            // Connect succeeds, possibly on another thread.
            thePort.OnDisconnectEvent += new HPDIPPort.DisconnectEvent(thePort_OnDisconnectEvent);
            thePort.OnReadDataEvent += new HPDIPPort.ReadDataHandler(thePort_OnReadDataEvent);
            theTransIDManager = new CALVARELTransactionIDManager();
            theLock = new Object();
        }

        /// <summary>
        /// Called whenever the server doesn't respond to an outstanding message in a
        /// predefined time period.
        /// </summary>
        /// <param name="calvarelTransactionManager"></param>
        private void theTransactionManager_OnResponseTimerFired(Object calvarelTransactionManager)                 // Response timer fire handler
        {
            bool shouldRaiseDNREvent;                                           // True means raise the Do Not Respond event

            // See if more send tries are left 
            if (theTransactionManager.ShouldRetryOutstandingMessage(out shouldRaiseDNREvent))
            {
                // YES, more send tries are left so retry outstanding message
                ResendOutstandingPacket();
            }
            else
            {
                // NO, no more send tries are left, so see if we should raise the Do Not Respond event
                if (shouldRaiseDNREvent)
                    RaiseDNREvent();
            }
        }

        /// <summary>
        /// This method retrieves the current outstanding UHLL message, wraps it in an envelope,
        /// and retransmits it to the server.
        /// </summary>
        private void ResendOutstandingPacket()
        {
            // This method can be called internally while we are conducting a transaction
            // Therefore, we must use the message that is saved internally
            UHLLMessage outstandingMessage = theTransactionManager.GetOutstandingMessageForResend();

            // If the outstanding message exists, then send it
            if (outstandingMessage != null)
            {
                // The stored message is wrapped in a new envelope on every resend rather than
                // reusing the bytes that were sent before.
                UHLLPacket outstandingPacket = new UHLLPacket(outstandingMessage);
                // The packet buffer is fetched twice, once for the data and once for its length.
                // Both calls must return the same bytes, or the length will not match the data.
                thePort.SendData(outstandingPacket.GetPacketBuffer(), outstandingPacket.GetPacketBuffer().Length);
            }
            else
                System.Console.WriteLine("Shouldn't be here!");
        }

        /// <summary>
        /// Processes inbound data from the port.
        /// Assembles messages, acks messages, forwards event information, etc.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="args">Contains the data received</param>
        private void thePort_OnReadDataEvent(object sender, HPDIPPort.ReadDataEventArgs args)
        {
            bool shouldRaiseTransactionCompleteEvent = false;                           // See if we should raise the transaction complete event
UHLLPacket packetOfData;                                                                // Packet of inbound data (i.e. data and envelope)
UHLLMessage replyMessageToSend;                                                         // Reply to inbound message
UHLLPacket replyPacketToSend;                                                           // Reply message and envelope to be sent
UHLLMessage theMessage;                                                                 // Message of inbound data (i.e. no envelope)

            // Every inbound chunk is handled under one lock, so accumulator updates, replies and
            // outbound processing from concurrent read events never interleave.
            lock (theLock)
            {
                // Process the received data
                if (args.BytesRecieved > 0)
                {
                    // Data is appended before parsing because one read may hold part of a packet,
                    // one packet, or more than one; the leftover stays in the accumulator for the
                    // next read.
                    theTransactionManager.AddDataToAccumulator(args.DataReceived);      // Add data to the transaction manager accumulator
                    // Every complete packet in the accumulator is taken, since one read may
                    // hold several (an ACK and a message, or a burst).
                    while (theTransactionManager.ProcessInboundData(out packetOfData))     // Assemble and process inbound data, data is removed from the front of the accumulator
                    {
                        // We now have a full packet of data (a UHLL message with an envelope around it).
                        // Find out if we should send a reply message.
                        bool shouldSendReply = theTransactionManager.GetReplyMessage(packetOfData, out replyMessageToSend);

                        // There is a reply message in response to this message.  Add the DMM to
                        // the reply message, add the envelope around the message and send it.
                        if (replyMessageToSend != null)
                        {
                            // The reply carries this component's DMM, so DMM must be set before
                            // any traffic is received.
                            replyMessageToSend.SetDMM(DMM);
                            replyPacketToSend = new UHLLPacket(replyMessageToSend);     // Wrap reply message in envelope
                            thePort.SendData(replyPacketToSend.GetPacketBuffer(), replyPacketToSend.GetPacketBuffer().Length);       // Send reply message
                        }
                        // A reply message may already have gone out above even when this is false.
                        // This flag only decides whether the outstanding message is re-examined
                        // and whether a host event is raised for the inbound message.
                        if (shouldSendReply)                                            // See if a reply message should be sent
                        {
                            // This message resulted in a transaction event, so check if the outstanding message should be resent
                            if (theTransactionManager.ShouldResendOutstandingMessage(packetOfData, out shouldRaiseTransactionCompleteEvent))
                            {
                                // The retransmission happens before the host event is raised, so
                                // the outstanding message is back on the wire before host code
                                // runs inside this lock.
                                ResendOutstandingPacket();
                            }
                            else if (shouldRaiseTransactionCompleteEvent)
                            {
                                // We should raise the Do Not Respond event
                                RaiseDNREvent();
                            }

                            // Strip the UHLL message from packetOfData
                            theMessage = new UHLLMessage(packetOfData.RemovePacketEnvelope());

                            // Raise the appropriate event for the inbound message
                            RaiseAppropriateEvent(theMessage);
                        }
                    }
                }

                // Process any outbound messages that still need to be sent
                ProcessOutboundMessages();
            }
        }

        /// <summary>
        /// Called whenever the server disconnects from our link.
        /// Raises the COM DisconnectedEvent.
        /// </summary>
        /// <param name="sender"></param>
        private void thePort_OnDisconnectEvent(object sender)                   // Called whenever connection is dropped
        {
            // The host is notified of a dropped connection. Queued or outstanding messages are not
            // cleared here.
            RaiseDisconnectedEvent();                                           // Raise the disconnect event
        }

        /// <summary>
        /// Connects to the server specified in DestinationIPAddress and DestinationIPPort.
        /// </summary>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int Connect()
        {
            int errorCode = 0;

            // Set the IP address and port
            thePort.IPAddress = DestinationIPAddress;
            thePort.Port = DestinationIPPort;
            thePort.PortType = CommunicationType;

            // Try to make the TCP/IP connection
            if (thePort.IsConnected() == false)
            {
                // Connect always returns 0 unless the port reports an error code, or 1 when the
                // link is already connected. In that case the current connection is kept and the
                // new settings are not applied to it.
                errorCode = thePort.Connect();
            }
            else
            {
                // Already connected!
                errorCode = 1;
            }

            return errorCode;
        }

        /// <summary>
        /// Returns whether or not the link is connected to the server.
        /// </summary>
        /// <returns>True means the link is connected.</returns>
        public bool IsConnected()
        {
            // This reports the port state directly, with no lock.
            return thePort.IsConnected();
        }

        /// <summary>
        /// Disconnects the link from the server.
        /// </summary>
        public void Disconnect()
        {
            // Disconnect leaves the outbound queue and any outstanding message as they are.
            thePort.Disconnect();
        }

        /// <summary>
        /// Examines the input UHLL message and raises the proper event.
        /// </summary>
        /// <param name="theMessage">The UHLL message to parse for event information.</param>
        private void RaiseAppropriateEvent(UHLLMessage theMessage)
        {
            // A null message raises no event.
            if (theMessage != null)
            {
                // An InvalidUHLLMessageException thrown while reading the type or raising an event
                // is swallowed, so the host gets no event for that message and processing
                // continues. Other exception types propagate to the read handler.
                try
                {
                    // Only the type codes listed here raise a host event. Any other inbound type
                    // is ignored after any reply has been sent.
                    switch (theMessage.GetMessageType())
                    {
                        case 3:
                            RaiseWakeUpInformationRequestEvent(theMessage);
                            break;
                        case 4:
                            RaiseWakeUpInformationResponseEvent(theMessage);
                            break;
                        case 17:
                            RaiseMaidCodeEvent(theMessage);
                            break;
                        case 19:
                            RaiseDoNotDisturbEvent(theMessage);
                            break;
                        case 45:
                            RaiseUHLLACKEvent(theMessage);
                            break;
                        case 46:
                            RaiseUHLLNAKEvent(theMessage);
                            break;
                        case 24:
                            RaiseErrorEvent(theMessage);
                            break;
                        case 30:
                            RaiseGuestMessageRequestEvent(theMessage);
                            break;
                        case 32:
                            RaiseGuestMessageDeliveredEvent(theMessage);
                            break;
                        case 35:
                            RaiseRequestRoomStatusEvent(theMessage);
                            break;
                        case 36:
                            RaiseNewMessageNotificationEvent(theMessage);
                            break;
                        case 37:
                            RaiseRequestFolioInformationEvent(theMessage);
                            break;
                        case 38:
                            RaisePostEvent(theMessage);
                            break;
                        case 39:
                            RaiseExpressCheckoutRequestEvent(theMessage);
                            break;
                        case 40:
                            RaiseRequestFolioItemsEvent(theMessage);
                            break;
                        case 41:
                            RaiseUnknownEvent(theMessage);
                            break;
                        case 42:
                            RaiseMessageCountEvent(theMessage);
                            break;
                        case 43:
                            RaiseRoomStatusEvent(theMessage);
                            break;
                        case 47:
                            RaiseDirectedMessageEvent(theMessage);
                            break;
                        case 50:
                            RaiseLodgingLinkDescribeEvent(theMessage);
                            break;
                        case 56:
                            RaiseKeyLinkEvent(theMessage);
                            break;
                        case 59:
                            RaisePOSPostRequestDataEvent(theMessage);
                            break;
                        case 61:
                            RaisePOSPostRequestEvent(theMessage);
                            break;
                        case 67:
                            RaisePostCallChargeEvent(theMessage);
                            break;
                        case 68:
                            RaiseLodgingLinkStartEvent(theMessage);
                            break;
                        case 69:
                            RaiseLodgingLinkStopEvent(theMessage);
                            break;
                        case 70:
                            RaiseKeyCreateEvent(theMessage);
                            break;
                        case 71:
                            RaiseWakeUpRequestEvent(theMessage);
                            break;
                        case 72:
                            RaiseWakeUpStatusEvent(theMessage);
                            break;
                        case 75:
                            RaiseRestrictMovieEvent(theMessage);
                            break;
                        case 78:
                            RaiseResyncStartEvent(theMessage);
                            break;
                        case 79:
                            RaiseResyncStartResponseEvent(theMessage);
                            break;
                        case 80:
                            RaiseResyncDataEvent(theMessage);
                            break;
                        case 81:
                            RaiseResyncDataResponseEvent(theMessage);
                            break;
                        case 82:
                            RaiseResyncEndEvent(theMessage);
                            break;
                        case 83:
                            RaiseResyncEndResponseEvent(theMessage);
                            break;
                        case 84:
                            RaisePOSPaymentNotificationEvent(theMessage);
                            break;
                        case 87:
                            RaiseRFIDWriteResponseEvent(theMessage);
                            break;
                        case 89:
                            RaiseRFIDReadResponseEvent(theMessage);
                            break;
                        case 95:
                            RaiseMusicPreferenceEvent(theMessage);
                            break;
                        case 97:
                            RaiseKeyReadResponseEvent(theMessage);
                            break;
                        case 8:
                            RaiseParkingResponseEvent(theMessage);
                            break;
                    }
                }
                catch (UHLLMessage.InvalidUHLLMessageException)
                {
                }
            }
        }

        /// <summary>
        /// Utility method for adding strings to the UHLL message being sent
        /// </summary>
        /// <param name="theMessage">The UHLL message</param>
        /// <param name="nDFID">DF ID of the value</param>
        /// <param name="theValue">Actual value</param>
        private void SetStringValue(ref UHLLMessage theMessage, int nDFID, string theValue)
        {
            // Null and empty strings are omitted from the message entirely, so the receiver cannot
            // tell an empty value from an absent one.
            if (theValue != null && theValue.Length > 0)
            {
                theMessage.AddTriplet(nDFID, theValue);
            }
        }


        /// <summary>
        /// Utility method for adding doubles to the UHLL message being sent
        /// </summary>
        /// <param name="theMessage">The UHLL message</param>
        /// <param name="nDFID">DF ID of the value</param>
        /// <param name="theValue">Actual value</param>
        private void SetDoubleValue(ref UHLLMessage theMessage, int nDFID, double nValue)
        {
            // Doubles always carry exactly two decimals, for example 12.5 becomes "12.50" and
            // 3.456 becomes "3.46". The separator is always a point, whatever the host's culture.
            String tmpVal = nValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            theMessage.AddTriplet(nDFID, tmpVal);
        }


        /// <summary>
        /// Utility method for adding booleans to the UHLL message being sent
        /// </summary>
        /// <param name="theMessage">The UHLL message</param>
        /// <param name="nDFID">DF ID of the value</param>
        /// <param name="theValue">Actual value</param>
        private void SetBoolValue(ref UHLLMessage theMessage, int nDFID, bool bValue)
        {
            // Booleans are sent as "1" or "0".
            string tmpVal;
            if (bValue)
                tmpVal = "1";
            else
                tmpVal = "0";

            theMessage.AddTriplet(nDFID, tmpVal);
        }


        /// <summary>
        /// Utility method for adding integers to the UHLL message being sent
        /// </summary>
        /// <param name="theMessage">The UHLL message</param>
        /// <param name="nDFID">DF ID of the value</param>
        /// <param name="theValue">Actual value</param>
        private void SetIntValue(ref UHLLMessage theMessage, int nDFID, int nValue)
        {
            // Integers use the current culture's default format, so a negative value keeps its
            // sign, for example -5 becomes "-5".
            String tmpVal = nValue.ToString();
            theMessage.AddTriplet(nDFID, tmpVal);
        }


        /// <summary>
        /// Sets up a guest reservation message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the guest reservation message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int GuestReservation(GuestReservationMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            // When the link is down, nothing is queued and 8 is returned. Queued messages are
            // still processed below either way.
            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    // The type code set here decides how the server treats the message; every
                    // triplet below is keyed by its DF ID.
                    theUHLLMessage.SetMessageType(6);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 8, theArguments.FullName);
                    SetStringValue(ref theUHLLMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theUHLLMessage, 95, theArguments.LastName);
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 316, theArguments.ReservationID);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 13, theArguments.RoomType);
                    SetStringValue(ref theUHLLMessage, 5, theArguments.ArrivalDate);
                    SetStringValue(ref theUHLLMessage, 12, theArguments.DepartureDate);
                    // The charge amount is always sent, even when it is zero.
                    SetDoubleValue(ref theUHLLMessage, 149, theArguments.ChargeAmount);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 331, theArguments.BuildingCode);
                    SetStringValue(ref theUHLLMessage, 332, theArguments.WingCode);

                    // The count triplets are sent only when their use flag is set, so zero can be
                    // sent deliberately rather than meaning "not given".
                    if (theArguments._useNumberOfAdults)
                    {
                        SetIntValue(ref theUHLLMessage, 329, theArguments.NumberOfAdults);
                    }

                    if (theArguments._useNumberOfChildren)
                    {
                        SetIntValue(ref theUHLLMessage, 330, theArguments.NumberOfChildren);
                    }

                    SetStringValue(ref theUHLLMessage, 278, theArguments.ArrivalTime);
                    SetStringValue(ref theUHLLMessage, 186, theArguments.DepartureTime);
                    SetStringValue(ref theUHLLMessage, 200, theArguments.Rate);
                    SetStringValue(ref theUHLLMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theUHLLMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theUHLLMessage, 328, theArguments.EmailAddress);


                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            // Processing the queue after enqueueing lets this message go out now if no other
            // transaction is outstanding.
            ProcessOutboundMessages();

            return result;
        }
        
        
        /// <summary>
        /// Sets up message for GDPR data wipe
        /// </summary>
        /// <param name="theArguments">Contains arguments for the GDPR data wipe.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int GDPRWipeGuestData(GDPRWipeGuestDataMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(5);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
					
                    SetStringValue(ref theUHLLMessage, 8, theArguments.FullName);
                    SetStringValue(ref theUHLLMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theUHLLMessage, 95, theArguments.LastName);
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theUHLLMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);
                    
                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }
        

        /// <summary>
        /// Sets up a wake up information request message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the wake up information request message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int WakeUpInformationRequest(WakeUpInformationRequestMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(3);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a wake up information response message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the wake up information response message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int WakeUpInformationResponse(WakeUpInformationResponseMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetSolicitedTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(4);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 192, theArguments.GeneralResponseCode);
                    SetStringValue(ref theUHLLMessage, 193, theArguments.DetailedResponseCode);
                    SetStringValue(ref theUHLLMessage, 196, theArguments.Date);
                    SetStringValue(ref theUHLLMessage, 197, theArguments.Time);
                    SetStringValue(ref theUHLLMessage, 198, theArguments.Duration);
                    SetStringValue(ref theUHLLMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a check in message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the check in message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int CheckInRoom(CheckInRoomMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(14);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 8, theArguments.FullName);
                    SetStringValue(ref theUHLLMessage, 18, theArguments.BusinessName);
                    SetStringValue(ref theUHLLMessage, 23, theArguments.ZIPCode);
                    // The restriction limit is sent only when its use flag is set, because a
                    // double has no empty value that SetDoubleValue would skip.
                    if (theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theUHLLMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theUHLLMessage, 164, theArguments.Language);
                    SetStringValue(ref theUHLLMessage, 166, theArguments.VoiceDID);
                    SetStringValue(ref theUHLLMessage, 167, theArguments.DataDID);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    // Inhibit is sent only when flagged. Otherwise false would always be sent as
                    // "0".
                    if (theArguments._useInhibit)
                    {
                        SetBoolValue(ref theUHLLMessage, 177, theArguments.Inhibit);
                    }
                    SetStringValue(ref theUHLLMessage, 182, theArguments.Password);
                    SetStringValue(ref theUHLLMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theUHLLMessage, 200, theArguments.Rate);
                    SetStringValue(ref theUHLLMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theUHLLMessage, 59, theArguments.VIPStatus);
                    SetStringValue(ref theUHLLMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theUHLLMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theUHLLMessage, 306, theArguments.MovieAccess);
                    SetStringValue(ref theUHLLMessage, 307, theArguments.BillingAccess);
                    SetStringValue(ref theUHLLMessage, 308, theArguments.GameAccess);
                    SetStringValue(ref theUHLLMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theUHLLMessage, 321, theArguments.MusicPreference);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theUHLLMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theUHLLMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theUHLLMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theUHLLMessage, 95, theArguments.LastName);
                    SetStringValue(ref theUHLLMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theUHLLMessage, 328, theArguments.EmailAddress);
                    
                    SetStringValue(ref theUHLLMessage, 261, theArguments.MembershipNumber);
                    
                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a check out request message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the check out request message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int CheckOutRoom(CheckOutRoomMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(15);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 8, theArguments.FullName);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theUHLLMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theUHLLMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theUHLLMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theUHLLMessage, 95, theArguments.LastName);
                    SetStringValue(ref theUHLLMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theUHLLMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theUHLLMessage, 345, theArguments.LockID);
                    SetStringValue(ref theUHLLMessage, 348, theArguments.KeyGuestID);
                    SetStringValue(ref theUHLLMessage, 163, theArguments.GuestID);
                    
                    SetStringValue(ref theUHLLMessage, 261, theArguments.MembershipNumber);
                    
                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a add room number message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the add room message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int AddRoomNumber(AddRoomNumberMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(16);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a maid code message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the maid code message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int MaidCode(MaidCodeMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(17);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a room move message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the room move message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int RoomMove(RoomMoveMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(18);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 8, theArguments.FullName);
                    if (theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theUHLLMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theUHLLMessage, 164, theArguments.Language);
                    SetStringValue(ref theUHLLMessage, 165, theArguments.NewStationNumber);
                    SetStringValue(ref theUHLLMessage, 166, theArguments.VoiceDID);
                    SetStringValue(ref theUHLLMessage, 167, theArguments.DataDID);
                    SetStringValue(ref theUHLLMessage, 169, theArguments.NewRoomNumber);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    if (theArguments._useInhibit)
                    {
                        SetBoolValue(ref theUHLLMessage, 177, theArguments.Inhibit);
                    }
                    SetStringValue(ref theUHLLMessage, 182, theArguments.Password);
                    SetStringValue(ref theUHLLMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theUHLLMessage, 59, theArguments.VIPStatus);
                    SetStringValue(ref theUHLLMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theUHLLMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theUHLLMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theUHLLMessage, 306, theArguments.MovieAccess);
                    SetStringValue(ref theUHLLMessage, 307, theArguments.BillingAccess);
                    SetStringValue(ref theUHLLMessage, 308, theArguments.GameAccess);
                    SetStringValue(ref theUHLLMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theUHLLMessage, 321, theArguments.MusicPreference);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theUHLLMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theUHLLMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theUHLLMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theUHLLMessage, 95, theArguments.LastName);
                    SetStringValue(ref theUHLLMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theUHLLMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theUHLLMessage, 5, theArguments.ArrivalDate);
                    SetStringValue(ref theUHLLMessage, 278, theArguments.ArrivalTime);
                    SetStringValue(ref theUHLLMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theUHLLMessage, 345, theArguments.LockID);
                    SetStringValue(ref theUHLLMessage, 348, theArguments.KeyGuestID);
                    SetStringValue(ref theUHLLMessage, 350, theArguments.NewLockID);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a do not disturb call message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the do not disturb message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int DoNotDisturb(DoNotDisturbMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(19);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up an are you there message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the are you there message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int AreYouThere(AreYouThereMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(21);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 1, theArguments.TextString);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up a request message count message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the request message count message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int RequestMessageCount(RequestMessageCountMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(22);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theUHLLMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theUHLLMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theUHLLMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theUHLLMessage, 323, theArguments.ExcludedDMMs);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }

        /// <summary>
        /// Sets up an error message.
        /// </summary>
        /// <param name="theArguments">Contains arguments for the error message.</param>
        /// <returns>See Server Errors for a list of possible return codes.</returns>
        public int Error(ErrorMessageArgs theArguments)
        {
            int result = 0;                                                 // Return value

            if (thePort.IsConnected() == true)
            {
                // Create the UHLL message
                UHLLMessage theUHLLMessage = new UHLLMessage();

                // Fill in the message data
                result = SetNextTransIDAndSequenceNumber(ref theUHLLMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (result == 0)
                {
                    theUHLLMessage.SetMessageType(24);
                    theUHLLMessage.SetDMM(this.DMM);
                    theUHLLMessage.SetTransID(theArguments.TransactionID);
                    theUHLLMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Set the data in the message based on the message type
                    SetStringValue(ref theUHLLMessage, 1, theArguments.TextString);
                    // These integers are always sent, even when zero.
                    SetIntValue(ref theUHLLMessage, 90, theArguments.ErrorSequenceNumber);
                    SetIntValue(ref theUHLLMessage, 91, theArguments.ErrorTransactionID);
                    SetStringValue(ref theUHLLMessage, 146, theArguments.ErrorCode);
                    // The DMM field here comes from the arguments, separate from the sender DMM
                    // set on the message header.
                    SetStringValue(ref theUHLLMessage, 178, theArguments.DMM);

                    // Add the message to the transaction queue
                    theTransactionManager.AddOutboundMessage(theUHLLMessage);
                }
            }
            else
            {
                result = 8;
            }

            ProcessOutboundMessages();

            return result;
        }
    }
}
