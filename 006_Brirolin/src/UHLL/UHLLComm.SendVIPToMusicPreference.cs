/*
 * Builds outbound UHLL messages and queues them, with one public method per message type; each
 * method returns an int status, where 0 means the message was queued. Every method takes the same
 * path. It checks thePort.IsConnected(), then gets a transaction ID and sequence number from a
 * helper that receives the argument object's TransactionID and SequenceNumber fields by ref. It
 * stamps the message type, DMM, transaction ID and sequence number, copies argument properties
 * into numbered fields and hands the message to theTransactionManager. Each method then calls
 * ProcessOutboundMessages whether or not it queued anything. The four methods named ...Response
 * use SetSolicitedTransIDAndSequenceNumber, and all the others use
 * SetNextTransIDAndSequenceNumber.
 */
using System.Net.Sockets;

using Brirolin.CALVAREL.Library;

namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        /// <summary>
        /// Queues a type 64 message carrying the guest's full name, generic status, station, room,
        /// account, group, PIN, group name and excluded DMMs. It returns 0 when the message was
        /// queued. It returns 8 when the port is not connected, or the helper's code when that is
        /// nonzero; in both of those cases nothing is queued for this call.
        /// </summary>
        public int VIP(VIPMessageArgs theArguments)
        {
            // Starts at 0, so a connected call whose ID helper returns 0 reports success without
            // any further assignment.
            int status = 0;
            // Left unassigned here because a message is only created inside the connected branch;
            // the disconnected path never builds one.
            UHLLMessage theMessage;

            // The connection test comes before ID allocation, so while the port is disconnected
            // the ID helper is not called at all.
            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // TransactionID and SequenceNumber are passed by ref, so whatever the helper
                // leaves in them is what SetTransID and SetSequenceNum stamp on the message two
                // lines below. The message is also passed by ref, so the helper may replace the
                // instance created just above.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                // A nonzero helper result skips all field setting and the queue call; the new
                // message is dropped and that code becomes the return value.
                if (status == 0)
                {
                    // The header goes on first. Its DMM is this object's own DMM, not a value
                    // taken from the arguments.
                    theMessage.SetMessageType(64);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Each SetStringValue call pairs a numeric field code with one argument
                    // property, for example 8 with FullName and 144 with GenericStatus. Throughout
                    // this file every code stays paired with the same property name, so a code
                    // must not be reused for a different property. The message goes in by ref, so
                    // the helper may replace it.
                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    // Field 323 (ExcludedDMMs) is set by most senders here, but not by the
                    // LodgingLink or Resync methods, POSPaymentNotificationResponse or
                    // RFIDReadRequest.
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    // Queuing is the last step of the success path, so a message reaches
                    // theTransactionManager only after all its fields are set.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // 8 is the value every method in this file returns for a disconnected port. A
                // caller can tell it apart from a helper failure only when the helper's own codes
                // differ from 8.
                status = 8;
            }

            // Runs on every path, including the disconnected and helper-failure paths. A call that
            // queues nothing therefore still lets ProcessOutboundMessages handle messages queued
            // earlier.
            ProcessOutboundMessages();
            // Example: on a connected port with the helper returning 0, a type 64 message is
            // queued and 0 comes back. On a disconnected port, no message is built and 8 comes
            // back.
            return (status);
        }

        /// <summary>
        /// Queues a type 65 message whose only payload is StationNumber (174) and ExcludedDMMs
        /// (323). It follows the same connect, allocate, build, queue and process sequence as VIP.
        /// </summary>
        public int RestoreGuest(RestoreGuestMessageArgs theArguments)
        {
            // 0 survives only if the port is connected and the ID helper returns 0.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Same by-ref ID allocation as the other unsolicited senders; a nonzero result
                // leaves the message unqueued and is returned as is.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(65);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Only these two properties reach the message for this type; no name, room or
                    // account field is written.
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: the ID helper is never reached, and the caller gets 8.
                status = 8;
            }

            // Called even when nothing was queued by this call.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Queues a type 66 message carrying two station numbers: NewStationNumber in field 165 and
        /// StationNumber in field 174. Swapping the codes would swap the two stations in the
        /// message.
        /// </summary>
        public int CopyMailbox(CopyMailboxMessageArgs theArguments)
        {
            // Reset per call; no status carries over from earlier calls on the same object.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A nonzero code here skips building and queuing, and becomes the method's result.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(66);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Field 165 is used only by this method in this file.
                    SetStringValue(ref theMessage, 165, theArguments.NewStationNumber);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8 without building a message.
                status = 8;
            }

            // Processes the outbound queue whatever happened above.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Indicates the start of a Lodging Link session
        /// </summary>
        /// <param name="theArguments">Generic Status value</param>
        public int LodgingLinkStart(LodgingLinkStartMessageArgs theArguments)
        {
            // Queues a type 68 message whose only payload is GenericStatus in field 144. No
            // station, account or excluded-DMM field is sent.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A failed allocation returns its code and queues nothing, as in the other
                // senders.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(68);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // The single payload field; the header fields above are written the same way
                    // as in every other sender.
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs even after a failure, so earlier queued messages are still processed.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Indicates the end of a Lodging Link session
        /// </summary>
        /// <param name="theArguments">Generic Status value</param>
        public int LodgingLinkStop(LodgingLinkStopMessageArgs theArguments)
        {
            // LodgingLinkStop differs from LodgingLinkStart only in message type 69; both carry
            // just field 144.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Same allocation step as LodgingLinkStart; a nonzero result is returned and
                // nothing is queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(69);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8 and skips the ID helper.
                status = 8;
            }

            // Always called before returning.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// (Old)Message used to give new wake-up requests
        /// </summary>
        /// <param name="theArguments">Wakeup request parameters</param>
        public int WakeUpRequest(WakeUpRequestMessageArgs theArguments)
        {
            // Queues a type 71 message with text, account, group, station, date, time, status,
            // room, PIN and excluded DMMs.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Uses the unsolicited ID helper; a nonzero result means no message and that code
                // is returned.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(71);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Field 1 carries TextString here and in the resync replies and RFID requests.
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    // Date (196) and Time (197) are passed as the argument strings; no formatting
                    // or range check happens in this method.
                    SetStringValue(ref theMessage, 196, theArguments.Date);
                    SetStringValue(ref theMessage, 197, theArguments.Time);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    // Queued only after all ten payload fields are set.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Processes queued messages even when this call failed.
            ProcessOutboundMessages();
            return (status);

        }

        /// <summary>
        /// Used to respond to a wake-up request
        /// </summary>
        /// <param name="theArguments">Wakeup status parameters</param>
        public int WakeUpStatus(WakeUpStatusMessageArgs theArguments)
        {
            // Queues a type 72 message. Besides WakeUpRequest's date and time, it adds Duration
            // (198) and the general and detailed response codes (192, 193).
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Uses SetNextTransIDAndSequenceNumber, unlike the four ...Response methods, so
                // its IDs come from the same helper as the unsolicited senders.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(72);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 196, theArguments.Date);
                    SetStringValue(ref theMessage, 197, theArguments.Time);
                    SetStringValue(ref theMessage, 198, theArguments.Duration);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    // GeneralResponseCode and DetailedResponseCode go in separate fields; this
                    // file sets fields 192 and 193 only in this method.
                    SetStringValue(ref theMessage, 192, theArguments.GeneralResponseCode);
                    SetStringValue(ref theMessage, 193, theArguments.DetailedResponseCode);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    // Queued only when allocation succeeded.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Queues a type 75 message with account, room and the movie, billing and game access
        /// strings in fields 306, 307 and 308. The strings are passed through unchanged.
        /// </summary>
        public int RestrictMovie(RestrictMovieMessageArgs theArguments)
        {
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A nonzero allocation result is returned, and the access change is not queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(75);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    // ResyncData writes the same three access fields with the same codes.
                    SetStringValue(ref theMessage, 306, theArguments.MovieAccess);
                    SetStringValue(ref theMessage, 307, theArguments.BillingAccess);
                    SetStringValue(ref theMessage, 308, theArguments.GameAccess);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Always processes the outbound queue before returning.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Queues a type 76 message with the widest set of guest and extension properties among the
        /// unsolicited senders apart from ResyncData. Among them is the one optional numeric field,
        /// RestrictionLimit.
        /// </summary>
        public int AddExtension(AddExtensionMessageArgs theArguments)
        {
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Allocation failure skips the whole build below and returns the helper's code.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(76);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 59, theArguments.VIPStatus);
                    // _useRestrictionLimit decides whether field 89 appears at all. When it is
                    // false the field is left out, rather than sent with whatever RestrictionLimit
                    // holds.
                    if(theArguments._useRestrictionLimit)
                    {
                        // Written with SetDoubleValue instead of SetStringValue, so this value
                        // goes in through a different typed setter than the string fields around
                        // it.
                        SetDoubleValue(ref theMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 164, theArguments.Language);
                    SetStringValue(ref theMessage, 166, theArguments.VoiceDID);
                    SetStringValue(ref theMessage, 167, theArguments.DataDID);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    // Password (182) and AccessLevel (183) are copied as given, like the other
                    // string properties.
                    SetStringValue(ref theMessage, 182, theArguments.Password);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 321, theArguments.MusicPreference);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    // These seven fields, codes 12, 186, 94, 95, 25, 328 and 201, also close
                    // ResyncData, which adds MembershipNumber (261) after them.
                    SetStringValue(ref theMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theMessage, 201, theArguments.VendorSpecificField);

                    // Queued only once every field, including the optional one, has been handled.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs even when nothing was queued.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Queues a type 77 message that identifies the extension by name, account, group, station,
        /// PIN and group name, and also carries first and last name, phone and email. It has none
        /// of AddExtension's numeric, access or DID fields.
        /// </summary>
        public int RemoveExtension(RemoveExtensionMessageArgs theArguments)
        {
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A nonzero allocation result is returned, and no removal message is queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(77);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    // The name and contact fields use the same codes as in AddExtension (94, 95,
                    // 25, 328).
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theMessage, 328, theArguments.EmailAddress);

                    // Queued only on the success path.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Processes the queue on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Begin a transmission of ResyncData messages to a downstream RTVs
        /// </summary>
        /// <param name="theArguments">DMM for this group</param>
        public int ResyncStart(ResyncStartMessageArgs theArguments)
        {
            // Queues a type 78 message and returns the same status values as the other senders.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // ResyncStart, ResyncData and ResyncEnd use the unsolicited helper; their three
                // replies use the solicited one.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(78);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    // Field 178 takes the arguments' DMM, while the header above took this
                    // object's DMM. The two values come from different places and can differ.
                    SetStringValue(ref theMessage, 178, theArguments.DMM);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);

                    // Queued only after allocation succeeded.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Sent as a response to receiving a ResyncStart 
        /// </summary>
        /// <param name="theArguments">Resync status parameters</param>
        public int ResyncStartResponse(ResyncStartResponseMessageArgs theArguments)
        {
            // Queues a type 79 reply carrying TextString, GenericStatus and the arguments' DMM in
            // field 178.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // SetSolicitedTransIDAndSequenceNumber stands in for the helper used by
                // unsolicited senders. Its nonzero result is handled the same way: the message is
                // skipped and the code is returned.
                status = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(79);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    // As in ResyncStart, field 178 comes from the arguments and the header DMM
                    // from this object.
                    SetStringValue(ref theMessage, 178, theArguments.DMM);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Always called.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Carries the Guest Resync data down stream.
        /// ResyncStart and ResyncEnd messages precede and follow this message type
        /// </summary>
        /// <param name="theArguments">Resync Data parameters</param>
        public int ResyncData(ResyncDataMessageArgs theArguments)
        {
            // Queues a type 80 message with the largest field set in this file, including three
            // typed fields that are written only when their _use flags are set.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Allocation failure drops the whole record and returns the helper's code.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(80);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 5, theArguments.ArrivalDate);
                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 18, theArguments.BusinessName);
                    SetStringValue(ref theMessage, 59, theArguments.VIPStatus);
                    // Same presence-flag rule as in AddExtension: with _useRestrictionLimit false,
                    // field 89 is absent.
                    if(theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    // When _useBalanceAmount is false, field 150 is left out instead of being sent
                    // with BalanceAmount's current value.
                    if(theArguments._useBalanceAmount)
                    {
                        SetDoubleValue(ref theMessage, 150, theArguments.BalanceAmount);
                    }
                    SetStringValue(ref theMessage, 151, theArguments.MessageWaiting);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 164, theArguments.Language);
                    SetStringValue(ref theMessage, 166, theArguments.VoiceDID);
                    SetStringValue(ref theMessage, 167, theArguments.DataDID);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    // Inhibit goes through SetBoolValue only when _useInhibit is set. So flag true
                    // with Inhibit false sends an explicit false, and flag false sends no field
                    // 177 at all.
                    if(theArguments._useInhibit)
                    {
                        SetBoolValue(ref theMessage, 177, theArguments.Inhibit);
                    }
                    // Field 178 again takes the arguments' DMM, separate from the header DMM set
                    // above.
                    SetStringValue(ref theMessage, 178, theArguments.DMM);
                    SetStringValue(ref theMessage, 182, theArguments.Password);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theMessage, 200, theArguments.Rate);
                    SetStringValue(ref theMessage, 278, theArguments.ArrivalTime);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 306, theArguments.MovieAccess);
                    SetStringValue(ref theMessage, 307, theArguments.BillingAccess);
                    SetStringValue(ref theMessage, 308, theArguments.GameAccess);
                    SetStringValue(ref theMessage, 309, theArguments.MaidStatus);
                    SetStringValue(ref theMessage, 310, theArguments.DNDStatus);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 321, theArguments.MusicPreference);
                    // The same trailing block of seven fields ends AddExtension; MembershipNumber
                    // (261) follows only here.
                    SetStringValue(ref theMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theMessage, 261, theArguments.MembershipNumber);

                    // Queued only after every field and optional field has been handled.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Sent as a response to receiving a ResyncData message
        /// </summary>
        /// <param name="theArguments">Resync status parameters</param>
        public int ResyncDataResponse(ResyncDataResponseMessageArgs theArguments)
        {
            // Queues a type 81 reply with the same three fields as ResyncStartResponse:
            // TextString, GenericStatus and DMM.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Solicited helper, as in the other replies; a nonzero result is returned and
                // nothing is queued.
                status = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(81);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 178, theArguments.DMM);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Always processes the queue.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Indicates the conclusion of a series of Resynchronization messages
        /// </summary>
        /// <param name="theArguments">Resync End parameters</param>
        public int ResyncEnd(ResyncEndMessageArgs theArguments)
        {
            // Queues a type 82 message whose only payload is the arguments' DMM in field 178.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Unsolicited helper, as in ResyncStart and ResyncData.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(82);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 178, theArguments.DMM);

                    // Queued only when allocation succeeded.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Indicate the conclusion of a Resync session
        /// </summary>
        /// <param name="theArguments">Resync status parameters</param>
        public int ResyncEndResponse(ResyncEndResponseMessageArgs theArguments)
        {
            // Queues a type 83 reply, built the same way as the other two resync replies apart
            // from its message type.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Solicited helper; a nonzero result is returned unchanged.
                status = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(83);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 178, theArguments.DMM);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Called even after a failure.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Sent as a response to receiving a POSPaymentNotification
        /// </summary>
        /// <param name="theArguments">POSPaymentNotification parameters</param>
        public int POSPaymentNotificationResponse(POSPaymentNotificationResponseMessageArgs theArguments)
        {
            // Queues a type 85 reply with GeneralRemarks (57), GenericStatus, RevenueCode (147)
            // and TerminalNumber (181).
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Uses the solicited helper, like the resync replies.
                status = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(85);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // Field 57 is set only by this method in this file.
                    SetStringValue(ref theMessage, 57, theArguments.GeneralRemarks);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 147, theArguments.RevenueCode);
                    SetStringValue(ref theMessage, 181, theArguments.TerminalNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Always processes the queue.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Queues a type 86 message with guest, stay, access and expiry details for the station
        /// named in ToStationNumber (179) and the terminal named in TerminalNumber (181).
        /// </summary>
        public int RFIDWriteRequest(RFIDWriteRequestMessageArgs theArguments)
        {
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A nonzero allocation result is returned, and the write request is not queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(86);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 5, theArguments.ArrivalDate);
                    SetStringValue(ref theMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theMessage, 59, theArguments.VIPStatus);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 179, theArguments.ToStationNumber);
                    SetStringValue(ref theMessage, 181, theArguments.TerminalNumber);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    // ExpirationDate (187), ExpirationTime (188) and PassNumberOption (189) are
                    // set only by this method in this file.
                    SetStringValue(ref theMessage, 187, theArguments.ExpirationDate);
                    SetStringValue(ref theMessage, 188, theArguments.ExpirationTime);
                    SetStringValue(ref theMessage, 189, theArguments.PassNumberOption);
                    SetStringValue(ref theMessage, 198, theArguments.Duration);
                    // The three additional rooms each come from their own property. All three are
                    // passed to SetStringValue whether or not the caller filled them, so an empty
                    // slot is handled by that helper like any other value.
                    SetStringValue(ref theMessage, 208, theArguments.AdditionalRoom1);
                    SetStringValue(ref theMessage, 209, theArguments.AdditionalRoom2);
                    SetStringValue(ref theMessage, 210, theArguments.AdditionalRoom3);
                    SetStringValue(ref theMessage, 215, theArguments.OperatorID);
                    SetStringValue(ref theMessage, 278, theArguments.ArrivalTime);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theMessage, 316, theArguments.ReservationID);

                    // Queued only after all fields are set.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);

        }

        /// <summary>
        /// Queues a type 88 message carrying only TextString, ToStationNumber (179) and
        /// TerminalNumber (181); no guest or room fields are sent.
        /// </summary>
        public int RFIDReadRequest(RFIDReadRequestMessageArgs theArguments)
        {
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Unsolicited helper; a nonzero result is returned with nothing queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(88);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 179, theArguments.ToStationNumber);
                    SetStringValue(ref theMessage, 181, theArguments.TerminalNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Always called.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Used to change the Guest Messages display
        /// </summary>
        /// <param name="theArguments">Message Text parameters</param>
        public int GuestMessageTextOnline(GuestMessageTextOnlineMessageArgs theArguments)
        {
            // Queues a type 90 message. GMMsgNumber, GMMsgDate, GMMsgTime and GMMsgText go to
            // fields 156, 157, 158 and 162.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Allocation failure returns the helper's code and queues nothing.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(90);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    // The four GM fields are passed as strings; no pairing or check between
                    // number, date, time and text happens here.
                    SetStringValue(ref theMessage, 156, theArguments.GMMsgNumber);
                    SetStringValue(ref theMessage, 157, theArguments.GMMsgDate);
                    SetStringValue(ref theMessage, 158, theArguments.GMMsgTime);
                    SetStringValue(ref theMessage, 162, theArguments.GMMsgText);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Used to change the guest Name field
        /// </summary>
        /// <param name="theArguments">Guest Name parameters</param>
        public int GuestName(GuestNameMessageArgs theArguments)
        {
            // Queues a type 93 message that carries FullName in field 8 and FirstName and LastName
            // in 94 and 95 as independent values. Nothing here derives one from the others.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A nonzero allocation result is returned, and the name change is not queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(93);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    // All three name fields are sent as given, so callers must keep them
                    // consistent themselves.
                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Always processes the queue.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Used to change group parameters
        /// </summary>
        /// <param name="theArguments">Group parameters</param>
        public int Group(GroupMessageArgs theArguments)
        {
            // Queues a type 94 message with group number, group directory status (121), group name
            // (319) and music preference (321), plus the station, room, account and PIN fields.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // Unsolicited helper; a nonzero result skips the message.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(94);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 321, theArguments.MusicPreference);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Runs on every path.
            ProcessOutboundMessages();
            return (status);
        }

        /// <summary>
        /// Used to change the music preference tag
        /// </summary>
        /// <param name="theArguments">Music preference parameters</param>
        public int MusicPreference(MusicPreferenceMessageArgs theArguments)
        {
            // Queues a type 95 message whose payload is MusicPreference (321), with account,
            // station, room, PIN and excluded DMMs to identify the target.
            int status = 0;
            UHLLMessage theMessage;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();
                // A nonzero allocation result is returned, and the preference change is not
                // queued.
                status = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (status == 0)
                {
                    theMessage.SetMessageType(95);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    // Field 321 has the same code here as in AddExtension, ResyncData and Group.
                    SetStringValue(ref theMessage, 321, theArguments.MusicPreference);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // Disconnected: returns 8.
                status = 8;
            }

            // Called on every path before the status is returned.
            ProcessOutboundMessages();
            return (status);
        }
    }
}
