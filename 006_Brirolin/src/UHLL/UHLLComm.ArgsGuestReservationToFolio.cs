/*
 * Turns a decoded UHLLMessage into typed event arguments and defines the argument classes that
 * UHLLComm events carry. Each raise method first checks that the event has a subscriber. It then
 * copies the header's transaction ID, sequence number and DMM, probes a fixed set of numbered
 * triplets with GetTriplet, and copies each one found into a named field. Finally it invokes the
 * event with the UHLLComm instance as sender. The nested EventArgs classes are mostly public
 * fields that start as empty strings or zero. Some numeric and boolean values sit behind
 * properties that also raise an internal flag, and several classes have a Reset that puts an
 * instance back to its constructed state.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using Brirolin;
using Brirolin.CALVAREL.Library;
using System.IO.Pipes;

namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        /// <summary>
        /// Builds a KeyReadResponseMessageArgs from a received message and hands it to
        /// OnKeyReadResponseEvent subscribers. The header fields are always copied. Each triplet
        /// field is copied only when the message contains that triplet number, and any field whose
        /// triplet is missing keeps the value the args constructor gave it. The method returns
        /// nothing and gives no sign of which triplets were absent, so handlers must check the
        /// fields themselves.
        /// </summary>
        private void RaiseKeyReadResponseEvent(UHLLMessage theMessage)
        {
            // With no handler attached, nothing is built and no triplet is read, so the message is
            // dropped silently for this event.
            if (OnKeyReadResponseEvent != null)
            {
                // One scratch string is shared by every GetTriplet call. A field is assigned only
                // inside the branch where GetTriplet returned true, so a missing triplet never
                // copies over the value left behind by an earlier lookup.
                string strTemp = null;
                KeyReadResponseMessageArgs eventWorkArgs = new KeyReadResponseMessageArgs();
                // The header identifiers are copied before any triplet, and unconditionally, so a
                // handler always has TransactionID and SequenceNumber with which to pair this
                // response with the request it answers.
                eventWorkArgs.TransactionID = theMessage.GetTransID();
                eventWorkArgs.SequenceNumber = theMessage.GetSequenceNum();
                eventWorkArgs.HeaderDMM = theMessage.GetDMM();
                // The triplet number picks the target field. For example, a message that carries
                // only triplets 175 and 95 fills RoomNumber and LastName and leaves every other
                // triplet field at its constructed value.
                if (theMessage.GetTriplet(5, ref strTemp))
                    eventWorkArgs.ArrivalDate = strTemp;
                if (theMessage.GetTriplet(7, ref strTemp))
                    eventWorkArgs.Category = strTemp;
                if (theMessage.GetTriplet(13, ref strTemp))
                    eventWorkArgs.RoomType = strTemp;
                if (theMessage.GetTriplet(59, ref strTemp))
                    eventWorkArgs.VIPStatus = strTemp;
                if (theMessage.GetTriplet(94, ref strTemp))
                    eventWorkArgs.FirstName = strTemp;
                if (theMessage.GetTriplet(95, ref strTemp))
                    eventWorkArgs.LastName = strTemp;
                if (theMessage.GetTriplet(106, ref strTemp))
                    eventWorkArgs.AccountNumber = strTemp;
                if (theMessage.GetTriplet(175, ref strTemp))
                    eventWorkArgs.RoomNumber = strTemp;
                if (theMessage.GetTriplet(179, ref strTemp))
                    eventWorkArgs.ToStationNumber = strTemp;
                if (theMessage.GetTriplet(181, ref strTemp))
                    eventWorkArgs.TerminalNumber = strTemp;
                if (theMessage.GetTriplet(183, ref strTemp))
                    eventWorkArgs.AccessLevel = strTemp;
                if (theMessage.GetTriplet(187, ref strTemp))
                    eventWorkArgs.ExpirationDate = strTemp;
                if (theMessage.GetTriplet(188, ref strTemp))
                    eventWorkArgs.ExpirationTime = strTemp;
                // Triplets 192 and 193 are read into GeneralResponseCode and DetailedResponseCode
                // here, and the same two numbers feed the matching fields in the parking response
                // below. Both responses therefore report their result codes from the same triplet
                // positions.
                if (theMessage.GetTriplet(192, ref strTemp))
                    eventWorkArgs.GeneralResponseCode = strTemp;
                if (theMessage.GetTriplet(193, ref strTemp))
                    eventWorkArgs.DetailedResponseCode = strTemp;
                if (theMessage.GetTriplet(208, ref strTemp))
                    eventWorkArgs.AdditionalRoom1 = strTemp;
                if (theMessage.GetTriplet(209, ref strTemp))
                    eventWorkArgs.AdditionalRoom2 = strTemp;
                if (theMessage.GetTriplet(210, ref strTemp))
                    eventWorkArgs.AdditionalRoom3 = strTemp;
                if (theMessage.GetTriplet(212, ref strTemp))
                    eventWorkArgs.Track1 = strTemp;
                if (theMessage.GetTriplet(213, ref strTemp))
                    eventWorkArgs.Track2 = strTemp;
                if (theMessage.GetTriplet(214, ref strTemp))
                    eventWorkArgs.Track3 = strTemp;
                if (theMessage.GetTriplet(215, ref strTemp))
                    eventWorkArgs.OperatorID = strTemp;
                if (theMessage.GetTriplet(278, ref strTemp))
                    eventWorkArgs.ArrivalTime = strTemp;
                if (theMessage.GetTriplet(317, ref strTemp))
                    eventWorkArgs.RFIDIdentifier = strTemp;
                if (theMessage.GetTriplet(322, ref strTemp))
                    eventWorkArgs.CardSerialNumber = strTemp;
                // Triplets 163 and 261 are probed after 322 rather than in number order. The order
                // does not change the result, because each lookup writes a separate field. A new
                // triplet only needs its own if-pair placed anywhere before the Invoke.
                if (theMessage.GetTriplet(163, ref strTemp))
                    eventWorkArgs.GuestID = strTemp;
                if (theMessage.GetTriplet(261, ref strTemp))
                    eventWorkArgs.MembershipNumber = strTemp;
                // Delegate Invoke runs every subscribed handler on the calling thread before this
                // method returns. An exception thrown by a handler leaves this method and skips
                // any handlers after it.
                OnKeyReadResponseEvent.Invoke(this, eventWorkArgs);
            }
        }

        /// <summary>
        /// Subscribers receive a ParkingResponseMessageArgs built by RaiseParkingResponseEvent, the
        /// only code in this file that raises the event.
        /// </summary>
        public event ParkingResponseEvent OnParkingResponseEvent;
        /// <summary>
        /// Works the same way as the key-read raise method, with a much smaller triplet set: text,
        /// the two response codes and a reference number. The header transaction ID, sequence
        /// number and DMM are copied first, so a handler can correlate the response even when none
        /// of the four triplets is present.
        /// </summary>
        private void RaiseParkingResponseEvent(UHLLMessage theMessage)
        {
            // When nobody has subscribed, the message is not unpacked at all.
            if (OnParkingResponseEvent != null)
            {
                // The shared scratch string plays the same role as in the key-read method. A field
                // changes only when its own GetTriplet call returns true.
                string strTemp = null;
                ParkingResponseMessageArgs eventWorkArgs = new ParkingResponseMessageArgs();
                eventWorkArgs.TransactionID = theMessage.GetTransID();
                eventWorkArgs.SequenceNumber = theMessage.GetSequenceNum();
                eventWorkArgs.HeaderDMM = theMessage.GetDMM();
                // Triplet 1 carries free text into TextString. A message without it leaves
                // TextString at whatever the args constructor set.
                if (theMessage.GetTriplet(1, ref strTemp))
                    eventWorkArgs.TextString = strTemp;
                if (theMessage.GetTriplet(192, ref strTemp))
                    eventWorkArgs.GeneralResponseCode = strTemp;
                if (theMessage.GetTriplet(193, ref strTemp))
                    eventWorkArgs.DetailedResponseCode = strTemp;
                // Triplet 268 fills ReferenceNumber, which this file reads only for the parking
                // response.
                if (theMessage.GetTriplet(268, ref strTemp))
                    eventWorkArgs.ReferenceNumber = strTemp;
                // This call is synchronous: handlers have finished, or have thrown, by the time
                // the raise method returns.
                OnParkingResponseEvent.Invoke(this, eventWorkArgs);
            }
        }

        /// <summary>
        /// Carries only header identity (transaction ID, sequence number and header DMM). It holds
        /// no triplet payload, so a consumer can match an acknowledgement or rejection against the
        /// message it refers to.
        /// </summary>
        public class UHLLAckNakArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;

            /// <summary>
            /// Starts with zero identifiers and an empty DMM rather than null, so reading HeaderDMM
            /// never needs a null check unless a caller stores null in it.
            /// </summary>
            public UHLLAckNakArgs()
            {
                TransactionID = 0; SequenceNumber = 0;
                HeaderDMM = "";
            }
        }
        /// <summary>
        /// Holds guest reservation data. Its string fields start empty, the charge is a plain
        /// double, and the adult and child counts sit behind flagged properties so the flags can
        /// show whether a count was supplied.
        /// </summary>
        public class GuestReservationMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string ReservationID;
            public string GenericStatus;
            public string RoomType;
            public string ArrivalDate;
            public string DepartureDate;
            /// <summary>
            /// ChargeAmount is an ordinary field with no set-flag. A stored 0 therefore cannot be
            /// told apart from a charge that was never given, unlike
            /// FolioItemMessageArgs.ChargeAmount, which records assignment.
            /// </summary>
            public double ChargeAmount;
            public string RoomNumber;
            public string StationNumber;
            public string BuildingCode;
            public string WingCode;
            /// <summary>
            /// Backing store for NumberOfAdults. Code should write it through the property so that
            /// the flag below is raised together with the value.
            /// </summary>
            private int _NumberOfAdults;
            /// <summary>
            /// Internal, so only code inside this assembly can read or change it. It becomes true
            /// on any assignment through NumberOfAdults, including 0. This class has no Reset, so
            /// nothing here clears the flag after construction.
            /// </summary>
            internal bool _useNumberOfAdults;
            private int _NumberOfChildren;
            internal bool _useNumberOfChildren;
            public string ArrivalTime;
            public string DepartureTime;
            public string Rate;
            public string VendorSpecificField;
            public string ExcludedDMMs;
            public string PhoneNumber;
            public string EmailAddress;

            /// <summary>
            /// Setting NumberOfAdults = 0 gives _NumberOfAdults 0 and _useNumberOfAdults true. An
            /// untouched instance also reads 0, but with the flag false, which is the difference
            /// the flag exists to keep.
            /// </summary>
            public int NumberOfAdults
            {
                get { return _NumberOfAdults; }
                set { _useNumberOfAdults = true; _NumberOfAdults = value; }
            }
            /// <summary>
            /// Behaves exactly like NumberOfAdults, using its own backing field and flag.
            /// </summary>
            public int NumberOfChildren
            {
                get { return _NumberOfChildren; }
                set { _useNumberOfChildren = true; _NumberOfChildren = value; }
            }

            /// <summary>
            /// Both flags start false, the counts and charge start at 0, and the strings start
            /// empty rather than null. A new instance therefore reports no counts as supplied.
            /// </summary>
            public GuestReservationMessageArgs()
            {
                _useNumberOfAdults = false;
                _useNumberOfChildren = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                ReservationID = "";
                GenericStatus = "";
                RoomType = "";
                ArrivalDate = "";
                DepartureDate = "";
                ChargeAmount = 0;
                RoomNumber = "";
                StationNumber = "";
                BuildingCode = "";
                WingCode = "";
                _NumberOfAdults = 0;
                _NumberOfChildren = 0;
                ArrivalTime = "";
                DepartureTime = "";
                Rate = "";
                VendorSpecificField = "";
                ExcludedDMMs = "";
                PhoneNumber = "";
                EmailAddress = "";
            }
        }
        /// <summary>
        /// Identifies the guest whose data is to be wiped, by name, account, room, station, guest
        /// ID or email. It has no flagged properties and no Reset, so each message needs a fresh
        /// instance.
        /// </summary>
        public class GDPRWipeGuestDataMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string RoomNumber;
            public string StationNumber;
            public string GuestID;
            public string EmailAddress;
            public string ExcludedDMMs;

            /// <summary>
            /// Every identifier starts empty. Fields that a sender leaves unset stay as empty
            /// strings, not null.
            /// </summary>
            public GDPRWipeGuestDataMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                RoomNumber = "";
                StationNumber = "";
                GuestID = "";
                EmailAddress = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// Carries a wake-up information request: header DMM, account, group, status, station, room
        /// and guest PIN. All of it is plain string data with no set-flags.
        /// </summary>
        public class WakeUpInformationRequestMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;
            public string GroupNumber;
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
            public string GuestPIN;
            public string ExcludedDMMs;

            public WakeUpInformationRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                GroupNumber = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// The response form of the wake-up exchange. It adds the general and detailed response
        /// codes, plus date, time and duration held as unparsed strings.
        /// </summary>
        public class WakeUpInformationResponseMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;
            public string GroupNumber;
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
            public string GeneralResponseCode;
            public string DetailedResponseCode;
            public string Date;
            public string Time;
            public string Duration;
            public string GuestPIN;
            public string ExcludedDMMs;

            /// <summary>
            /// Date, Time and Duration start empty. They are never converted to date or number
            /// types in this class, so any format checking has to happen wherever they are read.
            /// </summary>
            public WakeUpInformationResponseMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                GroupNumber = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                GeneralResponseCode = "";
                DetailedResponseCode = "";
                Date = "";
                Time = "";
                Duration = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// Check-in data with many string fields, plus two flagged values: RestrictionLimit
        /// (double) and Inhibit (bool). The internal flags record whether either was assigned
        /// through its property, and Reset lets one instance be reused from message to message.
        /// </summary>
        public class CheckInRoomMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string BusinessName;
            public string ZIPCode;
            /// <summary>
            /// Backing for RestrictionLimit. Assigning through the property is what raises
            /// _useRestrictionLimit.
            /// </summary>
            private double _RestrictionLimit;
            /// <summary>
            /// Becomes true once RestrictionLimit is set through its property, even to 0. The
            /// constructor and Reset clear it.
            /// </summary>
            internal bool _useRestrictionLimit;
            public string AccountNumber;
            public string GenericStatus;
            public string GuestID;
            public string Language;
            public string VoiceDID;
            public string DataDID;
            public string StationNumber;
            public string RoomNumber;
            /// <summary>
            /// A bool cannot express "not given" by itself. With this backing field and
            /// _useInhibit, an explicit Inhibit = false can be told apart from a value that was
            /// never set.
            /// </summary>
            private bool _inhibit;
            internal bool _useInhibit;
            public string Password;
            public string AccessLevel;
            public string Rate;
            public string VendorSpecificField;
            public string VIPStatus;
            public string GroupNumber;
            public string GroupDirectoryStatus;
            public string MovieAccess;
            public string BillingAccess;
            public string GameAccess;
            public string GroupName;
            public string MusicPreference;
            public string ExcludedDMMs;
            public string DepartureDate;
            public string CheckoutTime;
            public string FirstName;
            public string LastName;
            public string PhoneNumber;
            public string EmailAddress;
            public string MembershipNumber;

            /// <summary>
            /// The setter raises the flag before storing, so after any assignment, for example
            /// RestrictionLimit = 0.0, the pair reads as value 0 that was supplied.
            /// </summary>
            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set { _useRestrictionLimit = true; _RestrictionLimit = value; }
            }
            /// <summary>
            /// Setting Inhibit = false still sets _useInhibit to true, so code in the assembly sees
            /// an explicit false rather than a default.
            /// </summary>
            public bool Inhibit
            {
                get { return _inhibit; }
                set { _useInhibit = true; _inhibit = value; }
            }

            /// <summary>
            /// Clears both flags and zeroes their backing values, then sets every string field to
            /// empty. This is the same state Reset produces.
            /// </summary>
            public CheckInRoomMessageArgs()
            {
                _useInhibit = false;
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                BusinessName = "";
                ZIPCode = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GenericStatus = "";
                GuestID = "";
                Language = "";
                VoiceDID = "";
                DataDID = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                Password = "";
                AccessLevel = "";
                Rate = "";
                VendorSpecificField = "";
                VIPStatus = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                GroupName = "";
                MusicPreference = "";
                ExcludedDMMs = "";
                DepartureDate = "";
                CheckoutTime = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                MembershipNumber = "";

            }
            /// <summary>
            /// Restores the exact constructed state, including clearing both flags, so a reused
            /// instance carries no values from its previous message. A field added to the class
            /// must be added here and to the constructor, or a reused instance keeps its old value.
            /// </summary>
            public void Reset()
            {
                _useInhibit = false;
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                BusinessName = "";
                ZIPCode = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GenericStatus = "";
                GuestID = "";
                Language = "";
                VoiceDID = "";
                DataDID = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                Password = "";
                AccessLevel = "";
                Rate = "";
                VendorSpecificField = "";
                VIPStatus = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                GroupName = "";
                MusicPreference = "";
                ExcludedDMMs = "";
                DepartureDate = "";
                CheckoutTime = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                MembershipNumber = "";

            }
        }
        /// <summary>
        /// Check-out data: name, station, room, account, group, guest PIN, contact details, lock
        /// and key identifiers, guest ID and membership number. Everything is a string with no
        /// set-flags.
        /// </summary>
        public class CheckOutRoomMessageArgs : EventArgs
        {

            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string StationNumber;
            public string RoomNumber;
            public string AccountNumber;
            public string GroupNumber;
            public string GuestPIN;
            public string GroupName;
            public string ExcludedDMMs;
            public string FirstName;
            public string LastName;
            public string PhoneNumber;
            public string EmailAddress;
            public string LockID;
            public string KeyGuestID;
            public string GuestID;
            public string MembershipNumber;

            /// <summary>
            /// Every field starts empty or zero. The class has no Reset, so clearing an instance
            /// for reuse means assigning each field again or building a new one.
            /// </summary>
            public CheckOutRoomMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                StationNumber = "";
                RoomNumber = "";
                AccountNumber = "";
                GroupNumber = "";
                GuestPIN = "";
                GroupName = "";
                ExcludedDMMs = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                LockID = "";
                KeyGuestID = "";
                GuestID = "";
                MembershipNumber = "";
            }
        }
        /// <summary>
        /// Carries a single room number together with the message identifiers.
        /// </summary>
        public class AddRoomNumberMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string RoomNumber;

            public AddRoomNumberMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                RoomNumber = "";
            }
        }
        /// <summary>
        /// Maid status report for a room or station. Besides the identifiers and ExcludedDMMs it
        /// holds a header DMM and a generic status string.
        /// </summary>
        public class MaidCodeMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string GenericStatus;
            public string RoomNumber;
            public string StationNumber;
            public string ExcludedDMMs;

            public MaidCodeMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";
                RoomNumber = "";
                StationNumber = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// Room-move data holds the current location (StationNumber, RoomNumber, LockID) beside the
        /// target (NewStationNumber, NewRoomNumber, NewLockID), plus the guest profile fields also
        /// found in check-in. RestrictionLimit and Inhibit are flagged the same way as in
        /// CheckInRoomMessageArgs.
        /// </summary>
        public class RoomMoveMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            private double _RestrictionLimit;
            internal bool _useRestrictionLimit;
            public string AccountNumber;
            public string GenericStatus;
            public string GuestID;
            public string Language;
            /// <summary>
            /// NewStationNumber is the target station. StationNumber further down holds the station
            /// the guest is moving from.
            /// </summary>
            public string NewStationNumber;
            public string VoiceDID;
            public string DataDID;
            /// <summary>
            /// NewRoomNumber is the destination room. RoomNumber keeps the origin room.
            /// </summary>
            public string NewRoomNumber;
            public string StationNumber;
            public string RoomNumber;
            private bool _inhibit;
            internal bool _useInhibit;
            public string Password;
            public string AccessLevel;
            public string VIPStatus;
            public string GroupNumber;
            public string GroupDirectoryStatus;
            public string GuestPIN;
            public string MovieAccess;
            public string BillingAccess;
            public string GameAccess;
            public string GroupName;
            public string MusicPreference;
            public string ExcludedDMMs;
            public string DepartureDate;
            public string CheckoutTime;
            public string FirstName;
            public string LastName;
            public string PhoneNumber;
            public string EmailAddress;
            public string ArrivalDate;
            public string ArrivalTime;
            public string VendorSpecificField;
            public string LockID;
            public string KeyGuestID;
            /// <summary>
            /// NewLockID is the lock at the destination, alongside LockID for the origin.
            /// </summary>
            public string NewLockID;

            /// <summary>
            /// Any assignment marks the limit as supplied. Before any assignment, the getter
            /// returns 0 with the flag false.
            /// </summary>
            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set { _useRestrictionLimit = true; _RestrictionLimit = value; }
            }
            /// <summary>
            /// An explicit false raises _useInhibit just as true does.
            /// </summary>
            public bool Inhibit
            {
                get { return _inhibit; }
                set { _useInhibit = true; _inhibit = value; }
            }

            /// <summary>
            /// Starts with both flags false and every string empty. This state is identical to the
            /// one Reset creates.
            /// </summary>
            public RoomMoveMessageArgs()
            {
                _useInhibit = false;
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GenericStatus = "";
                GuestID = "";
                Language = "";
                NewStationNumber = "";
                VoiceDID = "";
                DataDID = "";
                NewRoomNumber = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                Password = "";
                AccessLevel = "";
                VIPStatus = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                GuestPIN = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                GroupName = "";
                MusicPreference = "";
                ExcludedDMMs = "";
                DepartureDate = "";
                CheckoutTime = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                ArrivalDate = "";
                ArrivalTime = "";
                VendorSpecificField = "";
                LockID = "";
                KeyGuestID = "";
                NewLockID = "";
            }
            /// <summary>
            /// Puts the instance back to its constructed state so it can carry a new move. The list
            /// of fields must stay in step with the constructor.
            /// </summary>
            public void Reset()
            {
                _useInhibit = false;
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GenericStatus = "";
                GuestID = "";
                Language = "";
                NewStationNumber = "";
                VoiceDID = "";
                DataDID = "";
                NewRoomNumber = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                Password = "";
                AccessLevel = "";
                VIPStatus = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                GuestPIN = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                GroupName = "";
                MusicPreference = "";
                ExcludedDMMs = "";
                DepartureDate = "";
                CheckoutTime = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                ArrivalDate = "";
                ArrivalTime = "";
                VendorSpecificField = "";
                LockID = "";
                KeyGuestID = "";
                NewLockID = "";
            }
        }
        /// <summary>
        /// Do-not-disturb change or query for a room or station. The status travels as a string in
        /// GenericStatus, which this class never interprets.
        /// </summary>
        public class DoNotDisturbMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
            public string AccountNumber;
            public string GuestPIN;
            public string ExcludedDMMs;

            public DoNotDisturbMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                AccountNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// Keep-alive style exchange that carries only the identifiers and one free-text string.
        /// </summary>
        public class AreYouThereMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string TextString;
            public AreYouThereMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                TextString = "";
            }
        }
        /// <summary>
        /// Requests a message count for an account, station or room. It carries no count itself;
        /// counts come back in GuestMessageStatusMessageArgs.
        /// </summary>
        public class RequestMessageCountMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string AccountNumber;
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
            public string ExcludedDMMs;

            public RequestMessageCountMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                AccountNumber = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                ExcludedDMMs = "";

            }
        }
        /// <summary>
        /// TransactionID and SequenceNumber identify this error message. ErrorTransactionID and
        /// ErrorSequenceNumber are separate values for another message, and their flags show
        /// whether they were filled in.
        /// </summary>
        public class ErrorMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string TextString;
            /// <summary>
            /// Backing for ErrorSequenceNumber. The constructor never assigns it, so it starts at
            /// C#'s field default of 0, the same value Reset writes.
            /// </summary>
            private int _ErrorSequenceNumber;
            /// <summary>
            /// Set only by the ErrorSequenceNumber setter. It is cleared by the constructor and by
            /// Reset.
            /// </summary>
            internal bool _useErrorSequenceNumber;
            private int _ErrorTransactionID;
            /// <summary>
            /// Tracks ErrorTransactionID in the same way. A value of 0 with the flag true means
            /// transaction 0 was named explicitly.
            /// </summary>
            internal bool _useErrorTransactionID;
            public string ErrorCode;
            public string DMM;


            /// <summary>
            /// Assigning here records the number and marks it as present, for example
            /// ErrorSequenceNumber = 0 gives value 0 with the flag true.
            /// </summary>
            public int ErrorSequenceNumber
            {
                get { return _ErrorSequenceNumber; }
                set { _useErrorSequenceNumber = true; _ErrorSequenceNumber = value; }
            }
            public int ErrorTransactionID
            {
                get { return _ErrorTransactionID; }
                set { _useErrorTransactionID = true; _ErrorTransactionID = value; }
            }

            /// <summary>
            /// Clears both flags and the string fields. The two private ints are left at their zero
            /// field defaults instead of being assigned.
            /// </summary>
            public ErrorMessageArgs()
            {
                _useErrorSequenceNumber = false;
                _useErrorTransactionID = false;
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = "";
                ErrorCode = "";
                DMM = "";
            }
            /// <summary>
            /// Unlike the constructor, Reset zeroes the two backing ints explicitly. The end state
            /// is still the same as a freshly constructed instance.
            /// </summary>
            public void Reset()
            {
                _useErrorSequenceNumber = false;
                _useErrorTransactionID = false;
                _ErrorSequenceNumber = 0;
                _ErrorTransactionID = 0;
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = "";
                ErrorCode = "";
                DMM = "";

            }
        }
        /// <summary>
        /// A large snapshot of a folio: guest identity, access settings, message-waiting and DND
        /// status, wake-up count, stay dates and times, and key and lock data. RestrictionLimit and
        /// Inhibit are flagged, and every other field is a string.
        /// </summary>
        public class FolioInformationMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string VIPStatus;
            private double _RestrictionLimit;
            internal bool _useRestrictionLimit;
            public string AccountNumber;
            public string GroupNumber;
            public string GroupDirectoryStatus;
            public string GenericStatus;
            public string MessageWaiting;
            public string Language;
            public string StationNumber;
            public string RoomNumber;
            private bool _inhibit;
            internal bool _useInhibit;
            public string AccessLevel;
            public string GuestPIN;
            public string MovieAccess;
            public string BillingAccess;
            public string GameAccess;
            public string DNDStatus;
            public string GroupName;
            public string MusicPreference;
            /// <summary>
            /// WakeUpCount is held as a string and never parsed here, so its numeric meaning is
            /// left to the code that reads it.
            /// </summary>
            public string WakeUpCount;
            public string DepartureDate;
            public string CheckoutTime;
            public string FirstName;
            public string LastName;
            public string PhoneNumber;
            public string EmailAddress;
            public string ArrivalDate;
            public string ArrivalTime;
            public string VendorSpecificField;
            public string CardSerialNumber;
            public string KeyGuestID;
            public string KeyGuestPIN;
            public string LockID;
            public string LockType;
            public string LockName;
            public string GuestID;
            public string MembershipNumber;

            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set { _useRestrictionLimit = true; _RestrictionLimit = value; }
            }
            public bool Inhibit
            {
                get { return _inhibit; }
                set { _useInhibit = true; _inhibit = value; }
            }

            /// <summary>
            /// Starts with both flags false, both backing values zeroed, and every string field
            /// empty, matching the state Reset restores.
            /// </summary>
            public FolioInformationMessageArgs()
            {
                _useInhibit = false;
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GenericStatus = "";
                MessageWaiting = "";
                Language = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                AccessLevel = "";
                GuestPIN = "";
                VIPStatus = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                DNDStatus = "";
                GroupName = "";
                MusicPreference = "";
                WakeUpCount = "";
                DepartureDate = "";
                CheckoutTime = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                ArrivalDate = "";
                ArrivalTime = "";
                VendorSpecificField = "";
                CardSerialNumber = "";
                KeyGuestID = "";
                KeyGuestPIN = "";
                LockID = "";
                LockType = "";
                LockName = "";
                GuestID = "";
                MembershipNumber = "";

            }
            /// <summary>
            /// Reset repeats the constructor's assignments one for one. Any new field must be added
            /// to both methods, or a reused instance keeps stale data.
            /// </summary>
            public void Reset()
            {
                _useInhibit = false;
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GenericStatus = "";
                MessageWaiting = "";
                Language = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                AccessLevel = "";
                GuestPIN = "";
                VIPStatus = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                DNDStatus = "";
                GroupName = "";
                MusicPreference = "";
                WakeUpCount = "";
                DepartureDate = "";
                CheckoutTime = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                ArrivalDate = "";
                ArrivalTime = "";
                VendorSpecificField = "";
                CardSerialNumber = "";
                KeyGuestID = "";
                KeyGuestPIN = "";
                LockID = "";
                LockType = "";
                LockName = "";
                GuestID = "";
                MembershipNumber = "";
            }
        }
        /// <summary>
        /// A single charge line on a folio. ChargeAmount is flagged, so a 0.00 charge that was
        /// actually supplied can be told apart from a missing amount.
        /// </summary>
        public class FolioItemMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string GenericStatus;
            public string ChargeDescription;
            private double _ChargeAmount;
            internal bool _useChargeAmount;
            public string PostDate;
            public string RoomNumber;
            public string Category;
            public string Time;

            public double ChargeAmount
            {
                get { return _ChargeAmount; }
                // Any assignment, including ChargeAmount = 0, sets _useChargeAmount to true.
                set { _useChargeAmount = true; _ChargeAmount = value; }
            }

            /// <summary>
            /// The constructor writes the backing field and the flag directly, not through the
            /// property, so the flag stays false even though the amount is set to 0.
            /// </summary>
            public FolioItemMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GenericStatus = "";
                ChargeDescription = "";
                _ChargeAmount = 0;
                _useChargeAmount = false;
                PostDate = "";
                RoomNumber = "";
                Category = "";
                Time = "";
            }
            /// <summary>
            /// Clears the amount and its flag along with every string field, leaving the same state
            /// as construction.
            /// </summary>
            public void Reset()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GenericStatus = "";
                ChargeDescription = "";
                _ChargeAmount = 0;
                _useChargeAmount = false;
                PostDate = "";
                RoomNumber = "";
                Category = "";
                Time = "";
            }
        }
        /// <summary>
        /// Account balance for an account or room. BalanceAmount is flagged so a zero balance that
        /// was reported can be told apart from one that was never given.
        /// </summary>
        public class BalanceMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string AccountNumber;
            private double _BalanceAmount;
            internal bool _useBalanceAmount;
            public string RoomNumber;
            public double BalanceAmount
            {
                get { return _BalanceAmount; }
                // Setting BalanceAmount = 0 records a real zero balance: the value is 0 and the
                // flag is true.
                set { _useBalanceAmount = true; _BalanceAmount = value; }
            }
            public BalanceMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                AccountNumber = "";
                _useBalanceAmount = false;
                _BalanceAmount = 0;
                RoomNumber = "";
            }
            /// <summary>
            /// Makes the same assignments as the constructor in a different order. Since none of
            /// them depend on one another, the end state is identical.
            /// </summary>
            public void Reset()
            {
                _useBalanceAmount = false;
                TransactionID = 0;
                SequenceNumber = 0;
                AccountNumber = "";
                RoomNumber = "";
                _BalanceAmount = 0;
            }
        }
        /// <summary>
        /// Message status for a guest. UnreadMessageCount, ReadMessageCount and Urgent are kept as
        /// strings and never parsed into numbers or booleans in this class.
        /// </summary>
        public class GuestMessageStatusMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string GenericStatus;
            public string UnreadMessageCount;
            public string StationNumber;
            public string RoomNumber;
            public string ReadMessageCount;
            public string Urgent;
            public string AccountNumber;
            public string GuestPIN;
            public string ExcludedDMMs;

            public GuestMessageStatusMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GenericStatus = "";
                UnreadMessageCount = "";
                StationNumber = "";
                RoomNumber = "";
                ReadMessageCount = "";
                Urgent = "";
                AccountNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// Header details for one guest message: mask, receiver, number, date and time. The fields
        /// are all strings, so the date and time keep whatever text was supplied.
        /// </summary>
        public class GuestMessageHeaderMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string AccountNumber;
            public string GMMessageMask;
            public string GMMsgReceiver;
            public string GMMsgNumber;
            public string GMMsgDate;
            public string GMMsgTime;

            public GuestMessageHeaderMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                AccountNumber = "";
                GMMessageMask = "";
                GMMsgReceiver = "";
                GMMsgNumber = "";
                GMMsgDate = "";
                GMMsgTime = "";
            }
        }
        /// <summary>
        /// Asks for a specific guest message by GMMsgNumber, scoped by account and room.
        /// </summary>
        public class GuestMessageRequestMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;
            public string GMMsgNumber;
            public string RoomNumber;

            public GuestMessageRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                GMMsgNumber = "";
                RoomNumber = "";
            }
        }
        /// <summary>
        /// Caller details (name, location, phone) for the guest message named by GMMsgNumber.
        /// </summary>
        public class GuestMessageCallerMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string GMMsgNumber;
            public string GMCallerName;
            public string GMCallerLocation;
            public string GMCallerPhoneNumber;

            public GuestMessageCallerMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GMMsgNumber = "";
                GMCallerName = "";
                GMCallerLocation = "";
                GMCallerPhoneNumber = "";
            }
        }
        /// <summary>
        /// Reports that the guest message GMMsgNumber was delivered, with the delivery date, time
        /// and a generic status.
        /// </summary>
        public class GuestMessageDeliveredMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;
            public string GenericStatus;
            public string GMMsgNumber;
            public string GMMsgDate;
            public string GMMsgTime;

            public GuestMessageDeliveredMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                GenericStatus = "";
                GMMsgNumber = "";
                GMMsgDate = "";
                GMMsgTime = "";
            }
        }
        /// <summary>
        /// Carries the body text of the guest message named by GMMsgNumber.
        /// </summary>
        public class GuestMessageTextMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string GMMsgNumber;
            public string GMMsgText;

            public GuestMessageTextMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GMMsgNumber = "";
                GMMsgText = "";
            }
        }
        /// <summary>
        /// Express checkout request identified by name, station, room and account, with a generic
        /// status string.
        /// </summary>
        public class ExpressCheckoutMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
            public string AccountNumber;
            public ExpressCheckoutMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                AccountNumber = "";
            }
        }
        /// <summary>
        /// Room status request for a station or room. It carries the header DMM and ExcludedDMMs
        /// next to the location fields.
        /// </summary>
        public class RequestRoomStatusMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string StationNumber;
            public string RoomNumber;
            public string ExcludedDMMs;

            public RequestRoomStatusMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                StationNumber = "";
                RoomNumber = "";
                ExcludedDMMs = "";
            }
        }
        /// <summary>
        /// Announces new guest messages. It carries the same count fields as
        /// GuestMessageStatusMessageArgs plus a header DMM, and the counts are kept as strings.
        /// </summary>
        public class NewMessageNotificationMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string GenericStatus;
            public string UnreadMessageCount;
            public string StationNumber;
            public string RoomNumber;
            public string ReadMessageCount;
            public string Urgent;
            public string AccountNumber;

            public NewMessageNotificationMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";
                UnreadMessageCount = "";
                StationNumber = "";
                RoomNumber = "";
                ReadMessageCount = "";
                Urgent = "";
                AccountNumber = "";

            }
        }
        /// <summary>
        /// Folio information request. Beside account, station and room lookups it carries a search
        /// value and its type, source and destination property IDs, and a training method. All of
        /// these are unparsed strings that start empty.
        /// </summary>
        public class RequestFolioInformationMessageArgs : EventArgs
        {
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;
            public string StationNumber;
            public string RoomNumber;
            public string GuestSearchData;
            public string GuestSearchDataType;
            public string SourcePropertyID;
            public string DestinationPropertyID;
            public string TrainingMethod;

            public RequestFolioInformationMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                StationNumber = "";
                RoomNumber = "";
                GuestSearchData = "";
                GuestSearchDataType = "";
                SourcePropertyID = "";
                DestinationPropertyID = "";
                TrainingMethod = "";
            }
        }
    }
}
