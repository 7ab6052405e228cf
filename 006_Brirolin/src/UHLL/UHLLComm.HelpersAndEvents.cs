using System;
using System.Globalization;
using System.Net.Sockets;
using Brirolin.CALVAREL.Library;

namespace Brirolin.UHLL
{
    /// <summary>
    /// This class provides the functionality for handling Brirolin UHLL messages as well as the ability to send
    /// messages to a device that supports the Brirolin UHLL protocol.  To use this class, the following steps should
    /// be taken:
    /// 1. Create a UHLLComm object
    /// 2. Call the Connect method and wait until the connection has been made
    /// 3. Send any messages that you would like to a message object
    /// 4. For each message, check the return value from the message object to determine if it passed validation.
    /// </summary>
    public partial class UHLLComm
    {
        #region Inbound Message Methods

        /// <summary>
        /// Sends a message to the other end of the Comm object's TCP connection
        /// </summary>
        /// <param name="theArguments">Arguments of the Brirolin UHLL Message to send to the device.</param>
        /// <returns>SUCCESS = No errors.  Message was sent successfully.  See UHLLComm.error_code for error status listing.</returns>
        public int KeyReadRequest( KeyReadRequestMessageArgs theArguments)
        {
            UHLLMessage request;
            int errorCode = (int)ErrorCodes.SUCCESS;

            // The connection state is checked before any transaction ID is drawn, so a call made
            // while disconnected uses up no ID and changes no sequence state.
            if (thePort.IsConnected())							// Check to see if we are connected to the remote device
            {
                request = new UHLLMessage();
                // This may replace TransactionID and SequenceNumber in theArguments. Afterwards
                // the caller can read the ID that was assigned, or must reuse it for the later
                // messages of a multi-message transaction.
                errorCode = SetNextTransIDAndSequenceNumber(ref request, ref theArguments.TransactionID,  ref theArguments.SequenceNumber);
                // If numbering fails, nothing is queued, but ProcessOutboundMessages still runs
                // below.
                if (errorCode == ((int)ErrorCodes.SUCCESS))
                {
                    request.SetMessageType((int)MsgTypeCodes.MsgType_KeyReadRequest);
                    request.SetDMM(DMM);
                    // These set the same values the helper already placed on the message, now read
                    // back from the updated arguments.
                    request.SetTransID(theArguments.TransactionID);
                    request.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref request, (int)TripletCodes.ToStationNumber, theArguments.ToStationNumber);
                    SetStringValue(ref request, (int)TripletCodes.TerminalNumber, theArguments.TerminalNumber);
                    SetStringValue(ref request, (int)TripletCodes.OperatorID, theArguments.OperatorID);
                    // ExcludedDMMs is carried in the KioskNumberOrDeviceType triplet. The same
                    // mapping is used in ParkingRequest.
                    SetStringValue(ref request, (int)TripletCodes.KioskNumberOrDeviceType, theArguments.ExcludedDMMs);
                    SetStringValue(ref request, (int)TripletCodes.Category, theArguments.Category);
                    // Queuing is the last step, so a message is only added once its header and all
                    // its triplets are set.
                    theTransactionManager.AddOutboundMessage(request);
                }
            }
            else
            {						// We are not connected send back errorCode

                // Numbering is skipped while disconnected, but the outbound queue is still
                // processed below.
                errorCode = (int)ErrorCodes.ERROR_BAD_DEVICE_STATE;
            }

            // This runs on every path, so one earlier queued message may be sent even when this
            // request failed.
            ProcessOutboundMessages();
            return errorCode;
        }


        /// <summary>
        /// Sends a message to the other end of the Comm object's TCP connection
        /// </summary>
        /// <param name="theArguments">Arguments of the Brirolin UHLL Message to send to the device.</param>
        /// <returns>SUCCESS = No errors.  Message was sent successfully.  See UHLLComm.error_code for error status listing.</returns>
        public int ParkingRequest( ParkingRequestMessageArgs theArguments)
        {
            UHLLMessage request;
            int errorCode = (int)ErrorCodes.SUCCESS;

            if (thePort.IsConnected())							// Check to see if we are connected to the remote device
            {
                request = new UHLLMessage();
                // The numbering rules and the write-back into theArguments are the same as in
                // KeyReadRequest.
                errorCode = SetNextTransIDAndSequenceNumber(ref request, ref theArguments.TransactionID,  ref theArguments.SequenceNumber);
                if (errorCode == ((int)ErrorCodes.SUCCESS))
                {
                    request.SetMessageType((int)MsgTypeCodes.MsgType_ParkingRequest);
                    request.SetDMM(DMM);
                    request.SetTransID(theArguments.TransactionID);
                    request.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref request, (int)TripletCodes.TextString, theArguments.TextString);
                    SetStringValue(ref request, (int)TripletCodes.ArrivalDate, theArguments.ArrivalDate);
                    SetStringValue(ref request, (int)TripletCodes.DepartureDate, theArguments.DepartureDate);
                    SetStringValue(ref request, (int)TripletCodes.VIPStatus, theArguments.VIPStatus);
                    SetStringValue(ref request, (int)TripletCodes.PropertyCode, theArguments.PropertyCode);
                    SetStringValue(ref request, (int)TripletCodes.FirstName, theArguments.FirstName);
                    SetStringValue(ref request, (int)TripletCodes.LastName, theArguments.LastName);
                    SetStringValue(ref request, (int)TripletCodes.AccountNumber, theArguments.AccountNumber);
                    SetStringValue(ref request, (int)TripletCodes.GenericStatus, theArguments.GenericStatus);
                    SetStringValue(ref request, (int)TripletCodes.RoomNumber, theArguments.RoomNumber);
                    SetStringValue(ref request, (int)TripletCodes.AccessLevel, theArguments.AccessLevel);
                    SetStringValue(ref request, (int)TripletCodes.CheckoutTime, theArguments.CheckoutTime);
                    SetStringValue(ref request, (int)TripletCodes.ReferenceNumber, theArguments.ReferenceNumber);
                    SetStringValue(ref request, (int)TripletCodes.ArrivalTime, theArguments.ArrivalTime);
                    SetStringValue(ref request, (int)TripletCodes.GuestPINCode, theArguments.GuestPIN);
                    SetStringValue(ref request, (int)TripletCodes.ReservationID, theArguments.ReservationID);
                    SetStringValue(ref request, (int)TripletCodes.RFIDIdentifier, theArguments.RFIDIdentifier);
                    SetStringValue(ref request, (int)TripletCodes.CardSerialNumber, theArguments.CardSerialNumber);
                    SetStringValue(ref request, (int)TripletCodes.KioskNumberOrDeviceType, theArguments.ExcludedDMMs);
                    // The vehicle count is only added when the caller sets the flag, so an unset
                    // count of 0 is never sent as a value.
                    if (theArguments._useNumberOfVehicles) SetIntValue(ref request, (int)TripletCodes.NumberOfVehicles, theArguments.NumberOfVehicles);
                    // All triplets, including the optional vehicle count, must be added before
                    // this point because the message is queued here.
                    theTransactionManager.AddOutboundMessage(request);
                }
            }
            else
            {						// We are not connected send back errorCode

                // No ID is consumed and nothing is queued, but the pending queue is still
                // processed below.
                errorCode = (int)ErrorCodes.ERROR_BAD_DEVICE_STATE;
            }

            ProcessOutboundMessages();
            return errorCode;
        }
        #endregion

        #region Comm Helper Methods

        /// <summary>
        /// Sends at most one queued message per call. It is called after every request attempt,
        /// including failed ones, so messages that were held back by a full window still get a
        /// chance to go out. If the window is full or the queue is empty, nothing is sent and
        /// nothing is reported.
        /// </summary>
        private void ProcessOutboundMessages()
        {
            UHLLMessage msg = null;
            UHLLPacket packet = null;

            // Messages stay queued in theTransactionManager until the window has room. Because of
            // this, a SUCCESS return from a request method means the message was queued, and it
            // may not have been transmitted yet.
            if (theTransactionManager.CanSendData())
            {                   // Only send data if we have room in the window
                msg = theTransactionManager.GetNextMessage();
                if (msg != null)
                {
                    // The message is framed into a packet only at send time, so any changes made
                    // to it while it waited in the queue are included.
                    packet = new UHLLPacket(msg);
                    thePort.SendData(packet.GetPacketBuffer(), packet.GetPacketBuffer().Length);
                }
            }
        }


        /// <summary>
        /// Assigns the transaction ID and sequence number for a message this side starts, and
        /// writes both back through the ref parameters so the caller's argument object ends up
        /// holding the values actually sent. Returns SUCCESS, ERROR_INVALID_TRANSACTION when the
        /// incoming ID is outside 0 to 9999, or ERROR_INVALID_ARG_VALUE when the sequence code is
        /// not one of the four handled below or the multi-message transaction is not known.
        /// </summary>
        private int SetNextTransIDAndSequenceNumber(ref UHLLMessage theMessage, ref int transactionID, ref int sequenceNumber)
        {
            int status = (int)ErrorCodes.SUCCESS;

            // Zero is accepted here, unlike the solicited variant, because the Single and
            // BeginMulti branches replace the caller's ID with a freshly issued one. A negative
            // value or one above 9999 is rejected before any state in theTransIDManager is
            // touched.
            if ((transactionID >= 0) && (transactionID <= 9999))
            {
                // The caller passes a request code in sequenceNumber, and it is replaced by the
                // value that goes on the wire. For example, a Single request leaves this method as
                // SeqNum_Last with a new ID.
                if (sequenceNumber == (int)SeqNumCodes.SeqNum_Single)
                {                      // Single message transaction
                    sequenceNumber = (int)SeqNumCodes.SeqNum_Last;
                    theMessage.SetSequenceNum(sequenceNumber);
                    // A new ID is drawn only for Single and BeginMulti. Every other branch keeps
                    // the ID the caller supplied, so a continuation or end must carry the ID that
                    // was returned when the transaction began.
                    transactionID = theTransIDManager.GetNextTransID();
                    theMessage.SetTransID(transactionID);
                }
                else if (sequenceNumber == (int)SeqNumCodes.SeqNum_BeginMulti)
                {  // Start of multiple message transaction - need TransactionID and SequenceNumber
                    sequenceNumber = (int)SeqNumCodes.SeqNum_First;
                    theMessage.SetSequenceNum(sequenceNumber);
                    // This uses a separate issuing call so that the manager can track the
                    // transaction for the continue and end steps that follow.
                    transactionID = theTransIDManager.GetNextTransIDForMultiMsgTransaction();
                    theMessage.SetTransID(transactionID);
                }
                else if (sequenceNumber == (int)SeqNumCodes.SeqNum_MultiEnd)
                {  // End of multiple message transaction - need TransactionID
                    sequenceNumber = (int)SeqNumCodes.SeqNum_Last;
                    theMessage.SetSequenceNum(sequenceNumber);
                    // Ending the transaction in the manager happens before the message is queued.
                    // Once this runs, a later MultiContinue on the same ID reaches the zero check
                    // below.
                    theTransIDManager.EndMultiMsgTransaction(transactionID);
                    theMessage.SetTransID(transactionID);
                }
                else if (sequenceNumber == (int)SeqNumCodes.SeqNum_MultiContinue)
                {  // Continue of multiple message transaction - need TransactionID and SequenceNumber
                    // The manager gives out the next sequence number for an open multi-message
                    // transaction. A result of 0 is treated as failure, so the message is neither
                    // numbered nor queued.
                    sequenceNumber = theTransIDManager.GetNextSequenceNumberForMultiMsgTransaction(transactionID);
                    // On this failure sequenceNumber has already been overwritten with 0 and
                    // passed back to the caller.
                    if (sequenceNumber == 0)
                    {
                        status = (int)ErrorCodes.ERROR_INVALID_ARG_VALUE;
                    }
                    else
                    {
                        theMessage.SetSequenceNum(sequenceNumber);
                        theMessage.SetTransID(transactionID);
                    }
                }
                else
                {
                    status = (int)ErrorCodes.ERROR_INVALID_ARG_VALUE;
                }
            }
            else
            {
                status = (int)ErrorCodes.ERROR_INVALID_TRANSACTION;
            }
            return status;
        }

        /// <summary>
        /// This is the counterpart for replies to a transaction the other side started. The
        /// caller's transaction ID is always kept and never replaced. It is written to the message
        /// first, before the sequence code is checked, so it is set even when this method later
        /// reports ERROR_INVALID_ARG_VALUE.
        /// </summary>
        private int SetSolicitedTransIDAndSequenceNumber(ref UHLLMessage theMessage, ref int transactionID, ref int sequenceNumber)
        {
            int status = (int)ErrorCodes.SUCCESS;

            // Here the range is 1 to 9999. A solicited reply has to echo an existing ID, so 0
            // gives ERROR_INVALID_TRANSACTION.
            if ((transactionID > 0) && (transactionID <= 9999))
            {
                theMessage.SetTransID(transactionID);
                if (sequenceNumber == (int)SeqNumCodes.SeqNum_Single)
                {        // Single message transaction
                    sequenceNumber = (int)SeqNumCodes.SeqNum_Last;
                    theMessage.SetSequenceNum(sequenceNumber);
                }
                else if (sequenceNumber == (int)SeqNumCodes.SeqNum_BeginMulti)
                {  // Start of multiple message transaction - need TransactionID and SequenceNumber
                    sequenceNumber = (int)SeqNumCodes.SeqNum_First;
                    theMessage.SetSequenceNum(sequenceNumber);
                    // This registers the peer-chosen ID as an open multi-message transaction so
                    // that later MultiContinue calls can get sequence numbers for it.
                    theTransIDManager.SetTransIDForMultiMsgTransaction(transactionID);
                }
                else if (sequenceNumber == (int)SeqNumCodes.SeqNum_MultiEnd)
                {  // End of multiple message transaction - need TransactionID
                    sequenceNumber = (int)SeqNumCodes.SeqNum_Last;
                    theMessage.SetSequenceNum(sequenceNumber);
                    theTransIDManager.EndMultiMsgTransaction(transactionID);
                }
                else if (sequenceNumber == (int)SeqNumCodes.SeqNum_MultiContinue)
                {  // Continue of multiple message transaction - need TransactionID and SequenceNumber
                    // As in the unsolicited case, 0 from the manager means the transaction is not
                    // open, and it is reported as ERROR_INVALID_ARG_VALUE.
                    sequenceNumber = theTransIDManager.GetNextSequenceNumberForMultiMsgTransaction(transactionID);
                    if (sequenceNumber == 0)
                    {
                        status = (int)ErrorCodes.ERROR_INVALID_ARG_VALUE;
                    }
                    else
                    {
                        theMessage.SetSequenceNum(sequenceNumber);
                    }
                }
                else
                {
                    status = (int)ErrorCodes.ERROR_INVALID_ARG_VALUE;
                }
            }
            else
            {
                status = (int)ErrorCodes.ERROR_INVALID_TRANSACTION;
            }
            return status;
        }
        #endregion

        #region Events

        /// <summary>
        /// Event instance that indicates the 'Device Not Responding' condition has been raised.
        /// </summary>
        public event DeviceNotResponding OnDeviceNotResponding;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when the
        /// 'Device Not Responding' condition is detected.  No parameters are required.
        /// </summary>
        private void RaiseDNREvent()
        {
            // Raise event if the event variable is not null
            if (OnDeviceNotResponding != null)
            {
                // The event is raised on whatever thread detects the condition, and handlers run
                // synchronously before this method returns.
                OnDeviceNotResponding(this);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'Disconnect Event' has been raised because the port was disconnected.
        /// </summary>
        public event Disconnected OnDisconnected;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'Disconnected Event' is detected.
        /// No parameters are required.
        /// </summary>
        private void RaiseDisconnectedEvent()
        {
            // Raise event if the event variable is not null
            if (OnDisconnected != null)
            {
                OnDisconnected(this);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'ACK Event' has been raised.
        /// </summary>
        public event UHLLSuccess OnUHLLSuccess;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'ACK Event' is detected.
        /// </summary>
        private void RaiseUHLLACKEvent(UHLLMessage theMessage)
        {
            // Raise event if the event variable is not null
            if (OnUHLLSuccess != null)
            {
                // The argument object is built only when there is a subscriber, so an unhandled
                // ACK costs nothing beyond the null check.
                UHLLAckNakArgs theArgs = new UHLLAckNakArgs();
                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                OnUHLLSuccess(this, theArgs);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'NAK Event' has been raised.
        /// </summary>
        public event UHLLFailure OnUHLLFailure;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'NAK Event' is detected.
        /// </summary>
        private void RaiseUHLLNAKEvent(UHLLMessage theMessage)
        {
            // Raise event if the event variable is not null
            if (OnUHLLFailure != null)
            {
                // A NAK carries only the header fields. The ID and sequence number let the handler
                // match it to the request that failed.
                UHLLAckNakArgs theArgs = new UHLLAckNakArgs();
                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                OnUHLLFailure(this, theArgs);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'WakeUpInformationRequest Event' has been raised.
        /// </summary>
        public event WakeUpInformationRequestEvent OnWakeUpInformationRequestEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'WakeUpInformationRequest Event' is detected.
        /// </summary>
        private void RaiseWakeUpInformationRequestEvent(UHLLMessage theMessage)
        {
            // One buffer is shared by all triplet reads. A field is assigned only when GetTriplet
            // returns true, so any triplet that is absent leaves its argument property at its
            // default.
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnWakeUpInformationRequestEvent != null)
            {
                WakeUpInformationRequestMessageArgs theArgs = new WakeUpInformationRequestMessageArgs();

                // Header fields are copied before the triplets, and they are always present
                // whatever triplets arrive.
                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))      { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GroupNumber, ref tempString))        { theArgs.GroupNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))      { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))      { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))         { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestPINCode, ref tempString))       { theArgs.GuestPIN = tempString; }

                OnWakeUpInformationRequestEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'WakeUpInformationResponse Event' has been raised.
        /// </summary>
        public event WakeUpInformationResponseEvent OnWakeUpInformationResponseEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'WakeUpInformationResponse Event' is detected.
        /// </summary>
        private void RaiseWakeUpInformationResponseEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnWakeUpInformationResponseEvent != null)
            {
                WakeUpInformationResponseMessageArgs theArgs = new WakeUpInformationResponseMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Each triplet is optional, and the order of these reads has no effect on the
                // result because every field is copied on its own.
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))            { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GroupNumber, ref tempString))              { theArgs.GroupNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))            { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))            { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))               { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GeneralResponseCode, ref tempString))      { theArgs.GeneralResponseCode = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.DetailedResponseCode, ref tempString))     { theArgs.DetailedResponseCode = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Date, ref tempString))                     { theArgs.Date = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Time, ref tempString))                     { theArgs.Time = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Duration, ref tempString))                 { theArgs.Duration = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestPINCode, ref tempString))             { theArgs.GuestPIN = tempString; }

                OnWakeUpInformationResponseEvent(this, theArgs);
            }
        }
        
        
        /// <summary>
        /// Event instance that indicates a 'MaidCode Event' has been raised.
        /// </summary>
        public event MaidCodeEvent OnMaidCodeEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'MaidCode Event' is detected.
        /// </summary>
        private void RaiseMaidCodeEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnMaidCodeEvent != null)
            {
                MaidCodeMessageArgs theArgs = new MaidCodeMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Only status, room and station are taken from a maid-code message. Any other
                // triplets in it are ignored.
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))      { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))         { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))      { theArgs.StationNumber = tempString; }

                OnMaidCodeEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'DoNotDisturb Event' has been raised.
        /// </summary>
        public event DoNotDisturbEvent OnDoNotDisturbEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'DoNotDisturb Event' is detected.
        /// </summary>
        private void RaiseDoNotDisturbEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnDoNotDisturbEvent != null)
            {
                DoNotDisturbMessageArgs theArgs = new DoNotDisturbMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Triplets that are not listed here are dropped and are never passed to the
                // handler.
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))      { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))      { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))         { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))      { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestPINCode, ref tempString))       { theArgs.GuestPIN = tempString; }

                OnDoNotDisturbEvent(this, theArgs);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'Error Event' has been raised.
        /// </summary>
        public event ErrorEvent OnErrorEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'Error Event' is detected.
        /// </summary>
        private void RaiseErrorEvent(UHLLMessage theMessage)
        {
            // If a numeric triplet does not parse, its property keeps its default value instead of
            // the 0 that TryParse leaves in intVal.
            int intVal = 0;
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnErrorEvent != null)
            {
                ErrorMessageArgs theArgs = new ErrorMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.TextString, ref tempString))            { theArgs.TextString = tempString; }
                // The error sequence number and transaction ID describe the message that was
                // rejected, and are separate from this message's own header values in
                // SequenceNumber and TransactionID.
                if (theMessage.GetTriplet((int)TripletCodes.ErrorSeqNum, ref tempString))           { if(int.TryParse(tempString, out intVal)) theArgs.ErrorSequenceNumber = intVal; }
                // The TransactionID triplet is parsed to an int here, while RaisePostEvent keeps
                // the same triplet as a string.
                if (theMessage.GetTriplet((int)TripletCodes.TransactionID, ref tempString))         { if(int.TryParse(tempString, out intVal)) theArgs.ErrorTransactionID = intVal; }
                if (theMessage.GetTriplet((int)TripletCodes.ErrorCode, ref tempString))             { theArgs.ErrorCode = tempString; }
                // The DMM triplet is stored apart from HeaderDMM, so the handler sees both the DMM
                // named in the body and the one in the header.
                if (theMessage.GetTriplet((int)TripletCodes.DMM, ref tempString))                   { theArgs.DMM = tempString; }

                OnErrorEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'GuestMessageRequest Event' has been raised.
        /// </summary>
        public event GuestMessageRequestEvent OnGuestMessageRequestEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'GuestMessageRequest Event' is detected.
        /// </summary>
        private void RaiseGuestMessageRequestEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnGuestMessageRequestEvent != null)
            {
                GuestMessageRequestMessageArgs theArgs = new GuestMessageRequestMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Only account, message number and room are passed on for a guest message request.
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))            { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestMessageNumber, ref tempString))       { theArgs.GMMsgNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))               { theArgs.RoomNumber = tempString; }

                OnGuestMessageRequestEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'GuestMessageDelivered Event' has been raised.
        /// </summary>
        public event GuestMessageDeliveredEvent OnGuestMessageDeliveredEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'GuestMessageDelivered Event' is detected.
        /// </summary>
        private void RaiseGuestMessageDeliveredEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnGuestMessageDeliveredEvent != null)
            {
                GuestMessageDeliveredMessageArgs theArgs = new GuestMessageDeliveredMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Date and time stay as the raw strings from the message and are not parsed.
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))            { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))            { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestMessageNumber, ref tempString))       { theArgs.GMMsgNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestMessageDate, ref tempString))         { theArgs.GMMsgDate = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestMessageTime, ref tempString))         { theArgs.GMMsgTime = tempString; }

                OnGuestMessageDeliveredEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'RequestRoomStatus Event' has been raised.
        /// </summary>
        public event RequestRoomStatusEvent OnRequestRoomStatusEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'RequestRoomStatus Event' is detected.
        /// </summary>
        private void RaiseRequestRoomStatusEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnRequestRoomStatusEvent != null)
            {
                RequestRoomStatusMessageArgs theArgs = new RequestRoomStatusMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))      { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))         { theArgs.RoomNumber = tempString; }

                OnRequestRoomStatusEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'NewMessageNotification Event' has been raised.
        /// </summary>
        public event NewMessageNotificationEvent OnNewMessageNotificationEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'NewMessageNotification Event' is detected.
        /// </summary>
        private void RaiseNewMessageNotificationEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnNewMessageNotificationEvent != null)
            {
                NewMessageNotificationMessageArgs theArgs = new NewMessageNotificationMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // The message counts stay as strings, so a handler that needs numbers has to parse
                // them itself.
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))      { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.UnreadMessageCount, ref tempString)) { theArgs.UnreadMessageCount = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))      { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))         { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.ReadMessageCount, ref tempString))   { theArgs.ReadMessageCount = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Urgent, ref tempString))             { theArgs.Urgent = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))      { theArgs.AccountNumber = tempString; }

                OnNewMessageNotificationEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'RequestFolioInformation Event' has been raised.
        /// </summary>
        public event RequestFolioInformationEvent OnRequestFolioInformationEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'RequestFolioInformation Event' is detected.
        /// </summary>
        private void RaiseRequestFolioInformationEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnRequestFolioInformationEvent != null)
            {
                RequestFolioInformationMessageArgs theArgs = new RequestFolioInformationMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Every field here is copied as the raw string received.
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))            { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))            { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))               { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestSearchData, ref tempString))          { theArgs.GuestSearchData = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GuestSearchDataTypeIdentifier, ref tempString)) { theArgs.GuestSearchDataType = tempString; }
                // The PropertyCode triplet is passed on as SourcePropertyID.
                if (theMessage.GetTriplet((int)TripletCodes.PropertyCode, ref tempString))             { theArgs.SourcePropertyID = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.DestinationPropertyID, ref tempString))    { theArgs.DestinationPropertyID = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.TrainingMethod, ref tempString))           { theArgs.TrainingMethod = tempString; }

                OnRequestFolioInformationEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'Post Event' has been raised.
        /// </summary>
        public event PostEvent OnPostEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'Post Event' is detected.
        /// </summary>
        private void RaisePostEvent(UHLLMessage theMessage)
        {
            // Amounts are parsed with double.TryParse in the invariant culture, as sent on the wire.
            // If the amount does not parse, ChargeAmount keeps its default and no error is
            // reported.
            double dblValue = 0;
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnPostEvent != null)
            {
                PostMessageArgs theArgs = new PostMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.AgentID, ref tempString))                    { theArgs.AgentID = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))              { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.FolioPostingTransactionCode, ref tempString))     { theArgs.FolioPostingTransactionCode = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RevenueCode, ref tempString))                { theArgs.RevenueCode = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.ChargeDescription, ref tempString))          { theArgs.ChargeDescription = tempString; }
                // Only the charge amount is converted to a number. All the other posting fields
                // stay as strings.
                if (theMessage.GetTriplet((int)TripletCodes.ChargeAmount, ref tempString))               { if(double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.ChargeAmount = dblValue;  }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))              { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))                 { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Time, ref tempString))                       { theArgs.Time = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Duration, ref tempString))                   { theArgs.Duration = tempString; }
                // The TransactionID triplet is kept as text in PostingTransactionID. It is
                // separate from the header TransactionID that is copied above.
                if (theMessage.GetTriplet((int)TripletCodes.TransactionID, ref tempString))              { theArgs.PostingTransactionID = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RevenueCenter, ref tempString))              { theArgs.RevenueCenter = tempString; }

                OnPostEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates an 'ExpressCheckoutRequest Event' has been raised.
        /// </summary>
        public event ExpressCheckoutRequestEvent OnExpressCheckoutRequestEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when an 'ExpressCheckoutRequest Event' is detected.
        /// </summary>
        private void RaiseExpressCheckoutRequestEvent(UHLLMessage theMessage)
        {
            // If the balance does not parse, BalanceAmount keeps its default and no error is
            // reported.
            double      dblValue = 0;
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnExpressCheckoutRequestEvent != null)
            {
                ExpressCheckoutRequestMessageArgs theArgs = new ExpressCheckoutRequestMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))    { theArgs.AccountNumber = tempString; }
                // The balance is parsed in the invariant culture, like the other amounts.
                if (theMessage.GetTriplet((int)TripletCodes.BalanceAmount, ref tempString))    { if (double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.BalanceAmount = dblValue;  }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))    { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))       { theArgs.RoomNumber = tempString; }

                OnExpressCheckoutRequestEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'RequestFolioItems Event' has been raised.
        /// </summary>
        public event RequestFolioItemsEvent OnRequestFolioItemsEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'RequestFolioItems Event' is detected.
        /// </summary>
        private void RaiseRequestFolioItemsEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnRequestFolioItemsEvent != null)
            {
                RequestFolioItemsMessageArgs theArgs = new RequestFolioItemsMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Only account, station and room are read. No item range or filter is taken from
                // the message.
                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))          { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))          { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))             { theArgs.RoomNumber = tempString; }

                OnRequestFolioItemsEvent(this, theArgs);
            }
        }

        /// <summary>
        /// Event instance that indicates a 'Unknown Event' has been raised.
        /// </summary>
        public event UnknownEvent OnUnknownEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'Unknown Event' is detected.
        /// </summary>
        private void RaiseUnknownEvent(UHLLMessage theMessage)
        {
            // For an unrecognised message, only the header and any text string are passed on, so
            // that the handler can log or reject it.
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnUnknownEvent != null)
            {
                UnknownMessageArgs theArgs = new UnknownMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.TextString, ref tempString))       { theArgs.TextString = tempString; }

                OnUnknownEvent(this, theArgs);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'MessageCount Event' has been raised.
        /// </summary>
        public event MessageCountEvent OnMessageCountEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'MessageCount Event' is detected.
        /// </summary>
        private void RaiseMessageCountEvent(UHLLMessage theMessage)
        {
            // This reads the same fields as RaiseNewMessageNotificationEvent except AccountNumber,
            // and fills a different argument type.
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnMessageCountEvent != null)
            {
                MessageCountMessageArgs theArgs = new MessageCountMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.AccountNumber, ref tempString))            { theArgs.AccountNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))            { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.UnreadMessageCount, ref tempString))       { theArgs.UnreadMessageCount = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))            { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))               { theArgs.RoomNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.ReadMessageCount, ref tempString))         { theArgs.ReadMessageCount = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Urgent, ref tempString))                   { theArgs.Urgent = tempString; }

                OnMessageCountEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'RoomStatus Event' has been raised.
        /// </summary>
        public event RoomStatusEvent OnRoomStatusEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'RoomStatus Event' is detected.
        /// </summary>
        private void RaiseRoomStatusEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnRoomStatusEvent != null)
            {
                RoomStatusMessageArgs theArgs = new RoomStatusMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Room status is read from GenericStatus, as it is for maid-code and DND messages.
                // Callers tell these apart by which event was raised.
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))       { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.StationNumber, ref tempString))       { theArgs.StationNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.RoomNumber, ref tempString))          { theArgs.RoomNumber = tempString; }

                OnRoomStatusEvent(this, theArgs);
            }
        }

        /// <summary>
        /// Event instance that indicates a 'DirectedMesssage Event' has been raised.
        /// </summary>
        public event DirectedMesssageEvent OnDirectedMessageEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'DirectedMesssage Event' is detected.
        /// </summary>
        private void RaiseDirectedMessageEvent(UHLLMessage theMessage)
        {
            string      tempString = null;

            // Raise event if the event variable is not null
            if (OnDirectedMessageEvent != null)
            {
                DirectedMessageArgs theArgs = new DirectedMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // The body DMM is separate from HeaderDMM, so the handler sees both the DMM named
                // in the body and the one in the header.
                if (theMessage.GetTriplet((int)TripletCodes.TextString, ref tempString))   { theArgs.TextString = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.DMM, ref tempString))          { theArgs.DMM = tempString; }

                OnDirectedMessageEvent(this, theArgs);
            }
        }
        

        /// <summary>
        /// Event instance that indicates a 'LodgingLinkDescribe Event' has been raised.
        /// </summary>
        public event LodgingLinkDescribeEvent OnLodgingLinkDescribeEvent;


        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'LodgingLinkDescribe Event' is detected.
        /// </summary>
        private void RaiseLodgingLinkDescribeEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnLodgingLinkDescribeEvent != null)
            {
                LodgingLinkDescribeMessageArgs theArgs = new LodgingLinkDescribeMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // The port number is kept as a string and is not checked.
                if (theMessage.GetTriplet((int)TripletCodes.FullName, ref tempString))            { theArgs.FullName = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.DMM, ref tempString))                 { theArgs.DMM = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.Time, ref tempString))                { theArgs.Time = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.PortNumber, ref tempString))          { theArgs.PortNumber = tempString; }

                OnLodgingLinkDescribeEvent(this, theArgs);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'KeyLink Event' has been raised.
        /// </summary>
        public event KeyLinkEvent OnKeyLinkEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'KeyLink Event' is detected.
        /// </summary>
        private void RaiseKeyLinkEvent(UHLLMessage theMessage)
        {
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnKeyLinkEvent != null)
            {
                KeyLinkMessageArgs theArgs = new KeyLinkMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                // Lock fields are passed as raw strings, and any that are absent stay at their
                // defaults.
                if (theMessage.GetTriplet((int)TripletCodes.GenericStatus, ref tempString))            { theArgs.GenericStatus = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.DMM, ref tempString))                      { theArgs.DMM = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.DetailedResponseCode, ref tempString))     { theArgs.DetailedResponseCode = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.LockID, ref tempString))                   { theArgs.LockID = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.LockType, ref tempString))                 { theArgs.LockType = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.LockName, ref tempString))                 { theArgs.LockName = tempString; }

                OnKeyLinkEvent(this, theArgs);
            }
        }


        /// <summary>
        /// Event instance that indicates a 'POSPostRequestData Event' has been raised.
        /// </summary>
        public event POSPostRequestDataEvent OnPOSPostRequestDataEvent;

        /// <summary>
        /// This method is used internally by the UHLLComm class to raise an event when a 'POSPostRequestData Event' is detected.
        /// </summary>
        private void RaisePOSPostRequestDataEvent(UHLLMessage theMessage)
        {
            // Each amount is parsed separately. One value that fails to parse does not stop the
            // others, and it simply keeps its default.
            double dblValue = 0;
            string tempString = null;

            // Raise event if the event variable is not null
            if (OnPOSPostRequestDataEvent != null)
            {
                POSPostRequestDataMessageArgs theArgs = new POSPostRequestDataMessageArgs();

                theArgs.TransactionID = theMessage.GetTransID();
                theArgs.SequenceNumber = theMessage.GetSequenceNum();
                theArgs.HeaderDMM = theMessage.GetDMM();

                if (theMessage.GetTriplet((int)TripletCodes.Category, ref tempString))               { theArgs.Category = tempString; }
                // If the charge amount does not parse, ChargeAmount keeps its default.
                if (theMessage.GetTriplet((int)TripletCodes.ChargeAmount, ref tempString))           { if(double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.ChargeAmount = dblValue;  }
                if (theMessage.GetTriplet((int)TripletCodes.TerminalNumber, ref tempString))         { theArgs.TerminalNumber = tempString; }
                // The Taxes triplet fills the Tax property.
                if (theMessage.GetTriplet((int)TripletCodes.Taxes, ref tempString))                  { if(double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.Tax = dblValue;  }
                if (theMessage.GetTriplet((int)TripletCodes.Discount, ref tempString))               { if(double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.Discount = dblValue;  }
                if (theMessage.GetTriplet((int)TripletCodes.ServiceCharge, ref tempString))          { if(double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.ServiceCharge = dblValue;  }
                if (theMessage.GetTriplet((int)TripletCodes.SelectedItemDescription, ref tempString)){ theArgs.SelectedItemDescription = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.SelectedItemNumber, ref tempString))     { theArgs.SelectedItemNumber = tempString; }
                if (theMessage.GetTriplet((int)TripletCodes.TenderKeyNumber, ref tempString))        { theArgs.TenderKeyNumber = tempString; }
                // The tip is parsed in the same way as the other amounts, and keeps its default if
                // it cannot be parsed.
                if (theMessage.GetTriplet((int)TripletCodes.TipAmount, ref tempString))              { if(double.TryParse(tempString, CultureInfo.InvariantCulture, out dblValue))  theArgs.TipAmount = dblValue;  }

              OnPOSPostRequestDataEvent(this, theArgs);
             }
        }


        /// <summary>
        /// Event instance that indicates a 'POS Post Request Event' has been raised.
        /// </summary>
        public event POSPostRequestEvent OnPOSPostRequestEvent;


        #endregion
    }
}
