/*
 * Builds outbound UHLL messages, one public method per message type, and gives the caller an Int32
 * status code from each. Every method takes the same path. It checks that thePort is connected and
 * creates a UHLLMessage. A transaction-ID helper then fills the argument's TransactionID and
 * SequenceNumber, and the header is stamped with a fixed message-type number, this class's DMM and
 * those two values. The argument fields are copied into numbered message fields, and the finished
 * message is handed to theTransactionManager. Methods use either
 * SetSolicitedTransIDAndSequenceNumber or SetNextTransIDAndSequenceNumber for the IDs, and
 * ProcessOutboundMessages runs at the end of every call, including calls that queued nothing.
 */
using System;

using Brirolin.CALVAREL.Library;
namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        /// <summary>
        /// Sends message type 25 carrying a guest's folio record: names, room and station, dates
        /// and times, access settings, lock and key data and two optional fields. The result is 0
        /// when the message was queued, 8 when the port is not connected, or whatever nonzero code
        /// the ID helper returned.
        /// </summary>
        public Int32 FolioInformation(FolioInformationMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            // Starts at 0, so a connected call whose helper succeeds reports success. Only the
            // helper call and the disconnected branch change it.
            Int32 theReturnValue = 0;

            // The connection test comes first, so on a closed port no message is built and the ID
            // helper is never called.
            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                // The helper receives the message and both argument fields by ref, so whatever IDs
                // it leaves in theArguments are the values the header setters read next. On a
                // nonzero return the message is abandoned without being queued, and that code
                // becomes the method's result.
                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    // The header is set only after the helper call because SetTransID and
                    // SetSequenceNum read theArguments. Moving them above the helper would stamp
                    // the caller's original values rather than the ones the helper wrote.
                    theMessage.SetMessageType(25);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // String fields have no use-flag and are passed to SetStringValue on every
                    // successful call, whatever their content. The number before each value is the
                    // field it lands in.
                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 59, theArguments.VIPStatus);
                    // RestrictionLimit is a double with no empty state, so _useRestrictionLimit
                    // alone decides whether field 89 is written. With the flag clear,
                    // SetDoubleValue is never called, and a default 0.0 is not sent as a real
                    // limit.
                    if (theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 151, theArguments.MessageWaiting);
                    SetStringValue(ref theMessage, 164, theArguments.Language);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    // Inhibit is a bool, so _useInhibit is what separates "not supplied" from
                    // false. Field 177 is written only when the flag is set, and then with either
                    // true or false.
                    if (theArguments._useInhibit)
                    {
                        SetBoolValue(ref theMessage, 177, theArguments.Inhibit);
                    }
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 306, theArguments.MovieAccess);
                    SetStringValue(ref theMessage, 307, theArguments.BillingAccess);
                    SetStringValue(ref theMessage, 308, theArguments.GameAccess);
                    SetStringValue(ref theMessage, 310, theArguments.DNDStatus);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 321, theArguments.MusicPreference);
                    SetStringValue(ref theMessage, 325, theArguments.WakeUpCount);
                    // From here the field numbers no longer rise in order (12, 186, 94, 95, 25,
                    // ...). Each call is independent and identified only by its field number, so
                    // the order of these lines carries no meaning in this method.
                    SetStringValue(ref theMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theMessage, 5, theArguments.ArrivalDate);
                    SetStringValue(ref theMessage, 278, theArguments.ArrivalTime);
                    SetStringValue(ref theMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theMessage, 322, theArguments.CardSerialNumber);
                    SetStringValue(ref theMessage, 348, theArguments.KeyGuestID);
                    SetStringValue(ref theMessage, 349, theArguments.KeyGuestPIN);
                    SetStringValue(ref theMessage, 345, theArguments.LockID);
                    SetStringValue(ref theMessage, 346, theArguments.LockType);
                    SetStringValue(ref theMessage, 347, theArguments.LockName);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 261, theArguments.MembershipNumber);

                    // The built message goes to theTransactionManager. Apart from the IsConnected
                    // check, this method never touches thePort itself.
                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                // 8 is the code every method here returns when the port is down. On this path the
                // arguments' TransactionID and SequenceNumber are left as the caller passed them.
                theReturnValue = 8;
            }

            // Runs on all three paths: queued, helper failure and disconnected. Outbound
            // processing is therefore also triggered by a call that added nothing.
            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 26, one charge line: status, description, optional amount, post date,
        /// room, category and time. It returns the same three kinds of result as FolioInformation.
        /// </summary>
        public Int32 FolioItem(FolioItemMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                // Uses the solicited ID helper, like the other folio-related senders above it. A
                // nonzero code skips building the message but still reaches
                // ProcessOutboundMessages below.
                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(26);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 148, theArguments.ChargeDescription);
                    // ChargeAmount reaches field 149 only when _useChargeAmount is set. A genuine
                    // 0.00 charge must have the flag set or the field is absent. For example, a
                    // flag with amount 0.0 sends field 149 = 0.0, while no flag sends no field 149
                    // at all.
                    if (theArguments._useChargeAmount)
                    {
                        SetDoubleValue(ref theMessage, 149, theArguments.ChargeAmount);
                    }
                    SetStringValue(ref theMessage, 153, theArguments.PostDate);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    // Category uses field 7 and Time uses field 197, the same numbers
                    // KeyCreateRequest and LodgingLinkDescribe use for fields of those names.
                    SetStringValue(ref theMessage, 7, theArguments.Category);
                    SetStringValue(ref theMessage, 197, theArguments.Time);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 27 with an account number, an optional balance and a room number. It
        /// is the shortest folio-related message here.
        /// </summary>
        public Int32 Balance(BalanceMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(27);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    // The balance goes into field 150, not 149, which FolioItem uses for a charge
                    // amount. It is written only when _useBalanceAmount is set, so a zero balance
                    // also needs the flag to be sent.
                    if (theArguments._useBalanceAmount)
                    {
                        SetDoubleValue(ref theMessage, 150, theArguments.BalanceAmount);
                    }
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 28, a guest's message-waiting counts and urgency for a room or
        /// station. Unlike the three methods above, it takes its IDs from
        /// SetNextTransIDAndSequenceNumber.
        /// </summary>
        public Int32 GuestMessageStatus(GuestMessageStatusMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                // The next-ID helper still gets both argument fields by ref. Any preset
                // TransactionID or SequenceNumber in theArguments can be overwritten before the
                // header copies them.
                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(28);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    // Both counts are strings (171 unread, 199 read). They need no use-flag and
                    // are not parsed or range-checked here.
                    SetStringValue(ref theMessage, 171, theArguments.UnreadMessageCount);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 199, theArguments.ReadMessageCount);
                    SetStringValue(ref theMessage, 246, theArguments.Urgent);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    // Field 323 carries ExcludedDMMs only in methods that use
                    // SetNextTransIDAndSequenceNumber: 10 of the 12 such methods in this class
                    // include it, and none of the solicited ones do.
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 29, the header of one guest message: account, mask, receiver, message
        /// number, date and time.
        /// </summary>
        public Int32 GuestMessageHeader(GuestMessageHeaderMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(29);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 152, theArguments.GMMessageMask);
                    SetStringValue(ref theMessage, 154, theArguments.GMMsgReceiver);
                    // Field 156, GMMsgNumber, is the only field this message shares with
                    // GuestMessageCaller and GuestMessageText. A receiver can match header, caller
                    // and text only by that value.
                    SetStringValue(ref theMessage, 156, theArguments.GMMsgNumber);
                    SetStringValue(ref theMessage, 157, theArguments.GMMsgDate);
                    SetStringValue(ref theMessage, 158, theArguments.GMMsgTime);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 31, the caller details (name, location and phone number) for the
        /// guest message identified by GMMsgNumber in field 156.
        /// </summary>
        public Int32 GuestMessageCaller(GuestMessageCallerMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(31);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // Sent first so the caller fields sit alongside the same message number used
                    // in GuestMessageHeader. An empty or mismatched number is passed through
                    // unchecked.
                    SetStringValue(ref theMessage, 156, theArguments.GMMsgNumber);
                    SetStringValue(ref theMessage, 159, theArguments.GMCallerName);
                    SetStringValue(ref theMessage, 160, theArguments.GMCallerLocation);
                    SetStringValue(ref theMessage, 161, theArguments.GMCallerPhoneNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 33, the body of one guest message: just its number and its text. Like
        /// the header and caller messages, it uses the solicited ID helper.
        /// </summary>
        public Int32 GuestMessageText(GuestMessageTextMessageArgs theArguments)
        {
           UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(33);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 156, theArguments.GMMsgNumber);
                    // The whole text goes into field 162 in a single SetStringValue call. This
                    // method applies no splitting, trimming or length limit.
                    SetStringValue(ref theMessage, 162, theArguments.GMMsgText);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 34 with name, status, station, room and account. All five are plain
        /// strings, so there is no use-flag to set.
        /// </summary>
        public Int32 ExpressCheckout(ExpressCheckoutMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(34);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 35, a request for room status by station and room, with ExcludedDMMs.
        /// It uses the next-ID helper.
        /// </summary>
        public Int32 RequestRoomStatus(RequestRoomStatusMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(35);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // Station uses field 174 and room uses field 175, the same numbers RoomStatus
                    // uses below. Every method here that sends RoomNumber puts it in 175.
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 43, a room status: GenericStatus plus the same station and room
        /// fields as RequestRoomStatus. It uses the solicited ID helper and sends no field 323.
        /// </summary>
        public Int32 RoomStatus(RoomStatusMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(43);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 47, a free-text string addressed by a DMM value taken from the
        /// arguments.
        /// </summary>
        public Int32 DirectedMessage(DirectedMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(47);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // The text goes into field 1, the same field KeyCreateRequest uses for its
                    // TextString.
                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    // Two different DMM values end up on this message. The header's SetDMM uses
                    // this class's DMM, while field 178 takes theArguments.DMM. Changing one does
                    // not change the other.
                    SetStringValue(ref theMessage, 178, theArguments.DMM);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 48, a guest check-in: identity and contact data, room and station,
        /// DIDs, rate, access settings, group data and two optional fields. It uses the next-ID
        /// helper.
        /// </summary>
        public Int32 CheckInGuest(CheckInGuestMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(48);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 18, theArguments.BusinessName);
                    SetStringValue(ref theMessage, 23, theArguments.ZIPCode);
                    // This is the same flagged pair as in FolioInformation and CreditLimit. Field
                    // 89 is gated by _useRestrictionLimit and field 177 further down by
                    // _useInhibit, and every other field here is a string sent unconditionally.
                    if (theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 164, theArguments.Language);
                    SetStringValue(ref theMessage, 166, theArguments.VoiceDID);
                    SetStringValue(ref theMessage, 167, theArguments.DataDID);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    if (theArguments._useInhibit)
                    {
                        SetBoolValue(ref theMessage, 177, theArguments.Inhibit);
                    }
                    // Field 182 carries Password here, and the same number is used in
                    // KeyLinkRequest and KeyCreateRequest.
                    SetStringValue(ref theMessage, 182, theArguments.Password);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theMessage, 200, theArguments.Rate);
                    SetStringValue(ref theMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theMessage, 59, theArguments.VIPStatus);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 121, theArguments.GroupDirectoryStatus);
                    SetStringValue(ref theMessage, 306, theArguments.MovieAccess);
                    SetStringValue(ref theMessage, 307, theArguments.BillingAccess);
                    SetStringValue(ref theMessage, 308, theArguments.GameAccess);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 321, theArguments.MusicPreference);
                    // ExcludedDMMs sits in the middle of the list here rather than last. Because
                    // each field is set by number, its position does not change which field it
                    // fills.
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theMessage, 328, theArguments.EmailAddress);
                    SetStringValue(ref theMessage, 261, theArguments.MembershipNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 49, a guest check-out identified by name, station, room, account,
        /// group, contact, lock and key IDs. All fields are strings, so there are no use-flags.
        /// </summary>
        public Int32 CheckOutGuest(CheckOutGuestMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(49);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 109, theArguments.GroupNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 319, theArguments.GroupName);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 25, theArguments.PhoneNumber);
                    SetStringValue(ref theMessage, 328, theArguments.EmailAddress);
                    // Only LockID (345) and KeyGuestID (348) from the key and lock group are sent
                    // here. KeyGuestPIN (349), LockType and LockName appear in other messages but
                    // not in this one.
                    SetStringValue(ref theMessage, 345, theArguments.LockID);
                    SetStringValue(ref theMessage, 348, theArguments.KeyGuestID);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 261, theArguments.MembershipNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 50 describing a link: a name, the DMM from the arguments in field
        /// 178, a time and a port number.
        /// </summary>
        public Int32 LodgingLinkDescribe(LodgingLinkDescribeMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(50);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 178, theArguments.DMM);
                    SetStringValue(ref theMessage, 197, theArguments.Time);
                    // PortNumber is sent as a string in field 207. No number is parsed from it or
                    // from Time here.
                    SetStringValue(ref theMessage, 207, theArguments.PortNumber);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 52, moving a guest from one station, room and lock to another. Each
        /// "new" value has its own field next to the current one.
        /// </summary>
        public Int32 Swap(SwapMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(52);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    // The pairs are: station 174 becomes 165, room 175 becomes 169, and lock 345
                    // becomes 350. Swapping the argument names would silently send the move in
                    // reverse.
                    SetStringValue(ref theMessage, 165, theArguments.NewStationNumber);
                    SetStringValue(ref theMessage, 169, theArguments.NewRoomNumber);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 201, theArguments.VendorSpecificField);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theMessage, 345, theArguments.LockID);
                    SetStringValue(ref theMessage, 350, theArguments.NewLockID);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 54, a credit limit for an account, room or station. It carries the
        /// optional limit and inhibit fields, the two DIDs, GuestPIN and ExcludedDMMs.
        /// </summary>
        public Int32 CreditLimit(CreditLimitMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(54);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // The two flags are independent. For example, _useRestrictionLimit false and
                    // _useInhibit true sends field 177 and no field 89.
                    if (theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 166, theArguments.VoiceDID);
                    SetStringValue(ref theMessage, 167, theArguments.DataDID);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    if (theArguments._useInhibit)
                    {
                        SetBoolValue(ref theMessage, 177, theArguments.Inhibit);
                    }
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 55, a key link request: password, access level, expiration time,
        /// ExcludedDMMs and the requested lock IDs.
        /// </summary>
        public Int32 KeyLinkRequest(KeyLinkRequestMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(55);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 182, theArguments.Password);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theMessage, 188, theArguments.ExpirationTime);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    // RequestLockIDs is one string in field 344. Any list inside it is passed
                    // through as-is.
                    SetStringValue(ref theMessage, 344, theArguments.RequestLockIDs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 57, a key creation request. It has the longest field list in this
        /// class, covering guest and room data, key count, validity times, up to three extra rooms,
        /// card tracks, RFID option and lock and key IDs.
        /// </summary>
        public Int32 KeyCreateRequest(KeyCreateRequestMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(57);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 1, theArguments.TextString);
                    SetStringValue(ref theMessage, 5, theArguments.ArrivalDate);
                    SetStringValue(ref theMessage, 7, theArguments.Category);
                    SetStringValue(ref theMessage, 12, theArguments.DepartureDate);
                    SetStringValue(ref theMessage, 13, theArguments.RoomType);
                    SetStringValue(ref theMessage, 59, theArguments.VIPStatus);
                    SetStringValue(ref theMessage, 94, theArguments.FirstName);
                    SetStringValue(ref theMessage, 95, theArguments.LastName);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 179, theArguments.ToStationNumber);
                    SetStringValue(ref theMessage, 181, theArguments.TerminalNumber);
                    SetStringValue(ref theMessage, 182, theArguments.Password);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    // This is the only SetIntValue call in the class, and NumberOfKeys has no
                    // use-flag. Field 184 is written on every successful call, including when the
                    // count is 0.
                    SetIntValue(ref theMessage, 184, theArguments.NumberOfKeys);
                    SetStringValue(ref theMessage, 186, theArguments.CheckoutTime);
                    SetStringValue(ref theMessage, 187, theArguments.ExpirationDate);
                    SetStringValue(ref theMessage, 188, theArguments.ExpirationTime);
                    SetStringValue(ref theMessage, 189, theArguments.PassNumberOption);
                    SetStringValue(ref theMessage, 198, theArguments.Duration);
                    // The three extra rooms are fixed fields 208, 209 and 210. There is no loop,
                    // so a fourth room has no field here.
                    SetStringValue(ref theMessage, 208, theArguments.AdditionalRoom1);
                    SetStringValue(ref theMessage, 209, theArguments.AdditionalRoom2);
                    SetStringValue(ref theMessage, 210, theArguments.AdditionalRoom3);
                    SetStringValue(ref theMessage, 212, theArguments.Track1);
                    SetStringValue(ref theMessage, 213, theArguments.Track2);
                    SetStringValue(ref theMessage, 215, theArguments.OperatorID);
                    SetStringValue(ref theMessage, 278, theArguments.ArrivalTime);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);
                    SetStringValue(ref theMessage, 324, theArguments.RFIDOption);
                    // Track3 goes into field 214, set after the other tracks (212 and 213) and
                    // several unrelated fields. Each field is addressed by its number, so the
                    // position of this call does not matter.
                    SetStringValue(ref theMessage, 214, theArguments.Track3);
                    SetStringValue(ref theMessage, 322, theArguments.CardSerialNumber);
                    SetStringValue(ref theMessage, 345, theArguments.LockID);
                    SetStringValue(ref theMessage, 348, theArguments.KeyGuestID);
                    SetStringValue(ref theMessage, 349, theArguments.KeyGuestPIN);
                    SetStringValue(ref theMessage, 163, theArguments.GuestID);
                    SetStringValue(ref theMessage, 261, theArguments.MembershipNumber);


                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 60, a phone restriction: optional limit, status, station, access
        /// level, account, GuestPIN and ExcludedDMMs.
        /// </summary>
        public Int32 RestrictPhone(RestrictPhoneMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(60);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // Only the limit is flagged here. There is no Inhibit field in this message,
                    // so field 177 is never written by this method.
                    if (theArguments._useRestrictionLimit)
                    {
                        SetDoubleValue(ref theMessage, 89, theArguments.RestrictionLimit);
                    }
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 183, theArguments.AccessLevel);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 62, the response to a point-of-sale posting: name, remarks, account,
        /// status, posting transaction code, response code and PMS identifier. It uses the
        /// solicited ID helper.
        /// </summary>
        public Int32 POSPostResponse(POSPostResponseMessageArgs theArguments)
        {
           UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetSolicitedTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(62);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    SetStringValue(ref theMessage, 8, theArguments.FullName);
                    SetStringValue(ref theMessage, 57, theArguments.GeneralRemarks);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 144, theArguments.GenericStatus);
                    // Field 145 returns FolioPostingTransactionCode and field 192 returns
                    // GeneralResponseCode. Both are strings passed through as given, with no
                    // mapping or check here.
                    SetStringValue(ref theMessage, 145, theArguments.FolioPostingTransactionCode);
                    SetStringValue(ref theMessage, 192, theArguments.GeneralResponseCode);
                    SetStringValue(ref theMessage, 313, theArguments.PMSIdentifier);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
        /// <summary>
        /// Sends message type 63, a language setting for a room, station or account, along with
        /// GuestPIN and ExcludedDMMs. It uses the next-ID helper.
        /// </summary>
        public Int32 Language(LanguageMessageArgs theArguments)
        {
            UHLLMessage theMessage;
            Int32 theReturnValue = 0;

            if (thePort.IsConnected())
            {
                theMessage = new UHLLMessage();

                theReturnValue = SetNextTransIDAndSequenceNumber(ref theMessage, ref theArguments.TransactionID, ref theArguments.SequenceNumber);
                if (theReturnValue == 0)
                {
                    theMessage.SetMessageType(63);
                    theMessage.SetDMM(DMM);
                    theMessage.SetTransID(theArguments.TransactionID);
                    theMessage.SetSequenceNum(theArguments.SequenceNumber);

                    // Language is field 164, the same number FolioInformation and CheckInGuest use
                    // when they include a guest's language.
                    SetStringValue(ref theMessage, 164, theArguments.Language);
                    SetStringValue(ref theMessage, 174, theArguments.StationNumber);
                    SetStringValue(ref theMessage, 175, theArguments.RoomNumber);
                    SetStringValue(ref theMessage, 106, theArguments.AccountNumber);
                    SetStringValue(ref theMessage, 305, theArguments.GuestPIN);
                    SetStringValue(ref theMessage, 323, theArguments.ExcludedDMMs);

                    theTransactionManager.AddOutboundMessage(theMessage);
                }
            }
            else
            {
                theReturnValue = 8;
            }

            ProcessOutboundMessages();

            return theReturnValue;
        }
    }
}
