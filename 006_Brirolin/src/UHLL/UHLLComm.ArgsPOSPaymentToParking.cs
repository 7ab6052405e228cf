/*
 * Event-argument classes for POS payment replies, RFID read and write requests, guest message
 * texts, guest name and group changes, key read requests and replies, and parking requests and
 * replies. Each is a plain bag of public fields deriving from EventArgs. Its constructor sets
 * TransactionID and SequenceNumber to 0 and every string field to the empty string, so a reader
 * meets null only where a caller has assigned it. ParkingRequestMessageArgs alone has a property
 * with a side effect: it records whether NumberOfVehicles was assigned, so a supplied 0 can be
 * told apart from no value.
 */
namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        /// <summary>
        /// This carries the reply to a POS payment notification.
        /// </summary>
        public class POSPaymentNotificationResponseMessageArgs : System.EventArgs
        {

            /// <summary>
            /// A SequenceNumber left at 0 is the value SeqNumCodes names both SeqNum_Single and
            /// SeqNum_Last.
            /// </summary>
            public POSPaymentNotificationResponseMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GeneralRemarks = "";
                GenericStatus = "";
                // RevenueCode and GenericStatus share their names with TripletCodes members 147
                // and 144.
                RevenueCode = "";
                TerminalNumber = "";
            }

            /// <summary>
            /// These are fields, not properties, so any handler can read or overwrite them and
            /// nothing checks a value.
            /// </summary>
            public int TransactionID;
            public int SequenceNumber;
            public string GeneralRemarks;
            public string GenericStatus;
            public string RevenueCode;
            public string TerminalNumber;
        }

        /// <summary>
        /// This carries an RFID card write request.
        /// </summary>
        public class RFIDWriteRequestMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Sets all 22 string fields to empty. A string field added to this class must also be
            /// set here, or it will start as null unlike the others.
            /// </summary>
            public RFIDWriteRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                TextString = "";
                ArrivalDate = "";
                DepartureDate = "";
                VIPStatus = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                RoomNumber = "";
                ToStationNumber = "";
                TerminalNumber = "";
                AccessLevel = "";
                ExpirationDate = "";
                ExpirationTime = "";
                PassNumberOption = "";
                Duration = "";
                AdditionalRoom1 = "";
                AdditionalRoom2 = "";
                AdditionalRoom3 = "";
                OperatorID = "";
                ArrivalTime = "";
                ExcludedDMMs = "";
                ReservationID = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string TextString;
            /// <summary>
            /// Dates and times are held as strings, so no format is enforced on them here.
            /// </summary>
            public string ArrivalDate;
            public string DepartureDate;
            public string VIPStatus;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string RoomNumber;
            public string ToStationNumber;
            public string TerminalNumber;
            public string AccessLevel;
            public string ExpirationDate;
            public string ExpirationTime;
            public string PassNumberOption;
            public string Duration;
            /// <summary>
            /// Three fixed slots rather than a list; an unused slot stays an empty string.
            /// </summary>
            public string AdditionalRoom1;
            public string AdditionalRoom2;
            public string AdditionalRoom3;
            public string OperatorID;
            public string ArrivalTime;
            public string ExcludedDMMs;
            public string ReservationID;
        }

        /// <summary>
        /// This carries an RFID card read request.
        /// </summary>
        public class RFIDReadRequestMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Shares TextString, ToStationNumber and TerminalNumber with the write request, but
            /// has none of its guest or validity fields.
            /// </summary>
            public RFIDReadRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                TextString = "";
                ToStationNumber = "";
                TerminalNumber = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string TextString;
            public string ToStationNumber;
            public string TerminalNumber;
        }

        /// <summary>
        /// This carries a guest message text shown online.
        /// </summary>
        public class GuestMessageTextOnlineMessageArgs : System.EventArgs
        {

            /// <summary>
            /// All nine string fields, including the message text, start empty.
            /// </summary>
            public GuestMessageTextOnlineMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                AccountNumber = "";
                GroupNumber = "";
                GMMsgNumber = "";
                GMMsgDate = "";
                GMMsgTime = "";
                GMMsgText = "";
                StationNumber = "";
                RoomNumber = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string AccountNumber;
            public string GroupNumber;
            public string GMMsgNumber;
            public string GMMsgDate;
            public string GMMsgTime;
            public string GMMsgText;
            public string StationNumber;
            public string RoomNumber;
            public string ExcludedDMMs;
        }

        /// <summary>
        /// This carries a guest name change.
        /// </summary>
        public class GuestNameMessageArgs : System.EventArgs
        {

            /// <summary>
            /// FullName is stored apart from FirstName and LastName; nothing here derives one from
            /// the others or keeps them in step.
            /// </summary>
            public GuestNameMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                GuestID = "";
                StationNumber = "";
                RoomNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string GuestID;
            public string StationNumber;
            public string RoomNumber;
            public string GuestPIN;
            public string ExcludedDMMs;
        }

        /// <summary>
        /// This carries a group change.
        /// </summary>
        public class GroupMessageArgs : System.EventArgs
        {

            /// <summary>
            /// GroupName and MusicPreference appear only in this class among those here; like the
            /// rest, they start empty.
            /// </summary>
            public GroupMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                AccountNumber = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                StationNumber = "";
                RoomNumber = "";
                GuestPIN = "";
                GroupName = "";
                MusicPreference = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string AccountNumber;
            public string GroupNumber;
            public string GroupDirectoryStatus;
            public string StationNumber;
            public string RoomNumber;
            public string GuestPIN;
            public string GroupName;
            public string MusicPreference;
            public string ExcludedDMMs;
        }

        /// <summary>
        /// This carries a key read request.
        /// </summary>
        public class KeyReadRequestMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Has no guest data: only routing, OperatorID, ExcludedDMMs and Category.
            /// </summary>
            public KeyReadRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                ToStationNumber = "";
                TerminalNumber = "";
                OperatorID = "";
                ExcludedDMMs = "";
                Category = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string ToStationNumber;
            public string TerminalNumber;
            public string OperatorID;
            public string ExcludedDMMs;
            public string Category;
        }

        /// <summary>
        /// This carries a parking request. NumberOfVehicles records through its use flag whether it was assigned.
        /// </summary>
        public class ParkingRequestMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Writes _NumberOfVehicles and the flag directly instead of through the property,
            /// because the setter would mark the count as supplied on every new object.
            /// </summary>
            public ParkingRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                TextString = "";
                ArrivalDate = "";
                DepartureDate = "";
                VIPStatus = "";
                PropertyCode = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                GenericStatus = "";
                RoomNumber = "";
                AccessLevel = "";
                CheckoutTime = "";
                ReferenceNumber = "";
                ArrivalTime = "";
                GuestPIN = "";
                ReservationID = "";
                RFIDIdentifier = "";
                CardSerialNumber = "";
                ExcludedDMMs = "";
                // A new object therefore reports the vehicle count as not given.
                _useNumberOfVehicles = false;
                _NumberOfVehicles = 0;
            }

            public int TransactionID;
            public int SequenceNumber;
            public string TextString;
            public string ArrivalDate;
            public string DepartureDate;
            public string VIPStatus;
            public string PropertyCode;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string GenericStatus;
            public string RoomNumber;
            public string AccessLevel;
            public string CheckoutTime;
            public string ReferenceNumber;
            public string ArrivalTime;
            public string GuestPIN;
            public string ReservationID;
            public string RFIDIdentifier;
            public string CardSerialNumber;
            public string ExcludedDMMs;
            /// <summary>
            /// The backing value; it is public only through NumberOfVehicles.
            /// </summary>
            private int _NumberOfVehicles;
            /// <summary>
            /// Internal, so only code in this assembly can read or change it directly. Outside
            /// callers affect it only through the NumberOfVehicles setter, which can set it but
            /// never clear it.
            /// </summary>
            internal bool _useNumberOfVehicles;

            /// <summary>
            /// Any assignment, including 0, marks the count as supplied.
            /// </summary>
            public int NumberOfVehicles
            {
                // Returns 0 both for a fresh object and after NumberOfVehicles = 0; only
                // _useNumberOfVehicles tells those two cases apart.
                get { return _NumberOfVehicles; }
                // Example: after NumberOfVehicles = 3 the flag is true and the getter returns 3.
                // Assigning 0 afterwards keeps the flag true and the getter returns 0.
                // TripletCodes lists NumberOfVehicles as 341.
                set { _useNumberOfVehicles = true; _NumberOfVehicles = value; }
            }
        }

        /// <summary>
        /// This carries the reply to a key read request.
        /// </summary>
        public class KeyReadResponseMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Sets all 28 string fields to empty. A new field must be added here as well or it
            /// will start as null.
            /// </summary>
            public KeyReadResponseMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                ArrivalDate = "";
                Category = "";
                RoomType = "";
                VIPStatus = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                RoomNumber = "";
                ToStationNumber = "";
                TerminalNumber = "";
                AccessLevel = "";
                ExpirationDate = "";
                ExpirationTime = "";
                GeneralResponseCode = "";
                DetailedResponseCode = "";
                AdditionalRoom1 = "";
                AdditionalRoom2 = "";
                AdditionalRoom3 = "";
                // The three track fields are plain strings; nothing here checks their length or
                // characters.
                Track1 = "";
                Track2 = "";
                Track3 = "";
                OperatorID = "";
                ArrivalTime = "";
                RFIDIdentifier = "";
                CardSerialNumber = "";
                GuestID = "";
                MembershipNumber = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string ArrivalDate;
            public string Category;
            public string RoomType;
            public string VIPStatus;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string RoomNumber;
            public string ToStationNumber;
            public string TerminalNumber;
            public string AccessLevel;
            public string ExpirationDate;
            public string ExpirationTime;
            /// <summary>
            /// Response codes are kept as text; nothing here parses them or checks them against a
            /// list.
            /// </summary>
            public string GeneralResponseCode;
            public string DetailedResponseCode;
            public string AdditionalRoom1;
            public string AdditionalRoom2;
            public string AdditionalRoom3;
            public string Track1;
            public string Track2;
            public string Track3;
            public string OperatorID;
            public string ArrivalTime;
            public string RFIDIdentifier;
            public string CardSerialNumber;
            public string GuestID;
            public string MembershipNumber;
        }

        /// <summary>
        /// This carries the reply to a parking request.
        /// </summary>
        public class ParkingResponseMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Shares TransactionID, SequenceNumber, TextString and ReferenceNumber with
            /// ParkingRequestMessageArgs, and adds HeaderDMM and the two response codes.
            /// </summary>
            public ParkingResponseMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = "";
                GeneralResponseCode = "";
                DetailedResponseCode = "";
                ReferenceNumber = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string TextString;
            public string GeneralResponseCode;
            public string DetailedResponseCode;
            public string ReferenceNumber;
        }
    }
}
