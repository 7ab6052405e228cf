/*
 * Declares the argument objects that carry the fields of each message kind for the partial
 * UHLLComm class. Each is a nested class deriving from System.EventArgs, so it fits the second
 * parameter of a standard .NET event handler. Every class is a plain holder of public fields, and
 * its constructor sets each int or double to 0 and each string to the empty string, so a fresh
 * instance has no null field. A few numeric or boolean values sit behind properties whose setters
 * also raise an internal _use flag, so code in the same assembly can tell a value a caller
 * assigned from the constructor default. Classes with a Reset method return every field, flags
 * included, to the constructor state so one instance can be filled again.
 */
namespace Brirolin.UHLL 
{
    // Guest Messaging/Wakeup Service of DIALOG
    using System;
    using System.Runtime.InteropServices;
    

    public partial class UHLLComm
    {
        #region UHLL State Change Events & Arg Structures

        /// <summary>
        /// Holds the fields of a charge posting. ChargeAmount is its only numeric payload and has
        /// no presence flag, so a default instance carries a charge of 0 that cannot be told apart
        /// from a charge a caller deliberately set to 0.
        /// </summary>
        public class PostMessageArgs : System.EventArgs
        {
            /// <summary>
            /// Fills each string with the empty string, so code reading the fields can test for
            /// length 0 instead of null on a new instance. The fields are public, so a caller can
            /// still store null afterwards, and nothing here prevents that.
            /// </summary>
            public PostMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AgentID = "";
                AccountNumber = "";
                FolioPostingTransactionCode = "";
                RevenueCode = "";
                ChargeDescription = "";
                ChargeAmount = 0;
                StationNumber = "";
                RoomNumber = "";
                Time = "";
                Duration = "";
                PostingTransactionID = "";
                RevenueCenter = "";

            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;//HEXADECIMAL 0x08
            public string AgentID; //OPTION
            public string AccountNumber;
            public string FolioPostingTransactionCode;//OPTION
            public string RevenueCode; 
            public string ChargeDescription; //OPTION
            /// <summary>
            /// A double holds amounts in binary floating point, so a value such as 0.10 is not
            /// stored exactly. Adding many postings can therefore drift by tiny fractions, and any
            /// rounding to cents has to happen wherever the amount is formatted.
            /// </summary>
            public double ChargeAmount; //$
            public string StationNumber;
            public string RoomNumber;//OPTION
            public string Time;//OPT
            public string Duration;//OPT
            public string PostingTransactionID;
            public string RevenueCenter;//OPT
        }

        /// <summary>
        /// BalanceAmount is a plain double field with no _use flag, unlike RestrictionLimit on
        /// other classes here. A balance of 0 and a balance never assigned therefore look the same
        /// to anything reading this object.
        /// </summary>
        public class ExpressCheckoutRequestMessageArgs : System.EventArgs
        {
            public ExpressCheckoutRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                BalanceAmount = 0;
                StationNumber = "";
                RoomNumber = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;//OPT
            public double BalanceAmount;
            public string StationNumber;//OPT
            public string RoomNumber; //OPT
        }

        /// <summary>
        /// Carries only identifying strings and no amounts. AccountNumber, StationNumber and
        /// RoomNumber each stay empty until a caller sets them, and the class does not require that
        /// any one of them be filled.
        /// </summary>
        public class RequestFolioItemsMessageArgs : System.EventArgs
        {
            public RequestFolioItemsMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                StationNumber = "";
                RoomNumber = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string AccountNumber;//OPT
            public string StationNumber;
            public string RoomNumber;
        }

        /// <summary>
        /// Holds just the common TransactionID, SequenceNumber and HeaderDMM plus one TextString.
        /// There are no typed fields for content, so whatever text is kept for such a message lives
        /// in that single string.
        /// </summary>
        public class UnknownMessageArgs : System.EventArgs
        {
            public UnknownMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string TextString;
        }

        /// <summary>
        /// UnreadMessageCount and ReadMessageCount are strings, not ints, so they hold whatever
        /// text is assigned. For example, a count of zero is stored as "0" while an unset count
        /// stays "", and the two remain distinct; no parsing or range check happens here.
        /// </summary>
        public class MessageCountMessageArgs : System.EventArgs
        {
            public MessageCountMessageArgs()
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
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string GenericStatus;
            public string UnreadMessageCount;
            public string StationNumber;
            public string RoomNumber;//OPT
            public string ReadMessageCount;//OPT
            public string Urgent;//OPT
            public string AccountNumber;//OPT
        }

        /// <summary>
        /// The smallest status carrier: a GenericStatus string beside the station and room
        /// identifiers. All three start empty, so an unset status is the empty string.
        /// </summary>
        public class RoomStatusMessageArgs : System.EventArgs
        {
            public RoomStatusMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
        }

        /// <summary>
        /// HeaderDMM and DMM are separate strings, each set on its own. Nothing in the class keeps
        /// them equal or relates one to the other.
        /// </summary>
        public class DirectedMessageArgs : System.EventArgs
        {
            public DirectedMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                DMM = "";
                TextString = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string DMM;
            public string TextString;
        }

        /// <summary>
        /// Two of this class's values, RestrictionLimit and Inhibit, go through properties that
        /// record whether they were assigned. Every other value is a plain public field, for which
        /// the empty string or 0 is the only sign that nothing was given.
        /// </summary>
        public class CheckInGuestMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Clears both _use flags and writes the backing fields _RestrictionLimit and _inhibit
            /// directly. Assigning through RestrictionLimit or Inhibit here would run their
            /// setters, turn the flags on, and make every new instance look as if both values had
            /// been supplied.
            /// </summary>
            public CheckInGuestMessageArgs()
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
                MembershipNumber = ""; // unsupported by DIALOG


            }

            /// <summary>
            /// Repeats the constructor's assignments one by one instead of calling shared code. A
            /// field added to the class must be added to both lists, or it keeps its old value
            /// across Reset. Like the constructor, it writes the backing fields, so both _use flags
            /// end up false.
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

            //IMPORTANT
            //Full_Name  Primary Guest of Room
            //First Name Submitted on Express checkout FAX (Guest Name)
            //last Name Sumbitted on Express Checkout FAX (Guest Name)

            public int TransactionID;
            public int SequenceNumber;
            /// <summary>
            /// The mandatory marks on fields such as this one and PhoneNumber are not enforced by
            /// the class. A new instance has FullName empty, and it stays so until a caller assigns
            /// it.
            /// </summary>
            public string FullName;//Mandatory
            public string BusinessName; //OPTIONAL No mapping for this in the DIALOG 
            public string ZIPCode;//OPTIONAL
            /// <summary>
            /// Private and changed only by the RestrictionLimit setter, the constructor and Reset.
            /// Its value therefore stays in step with _useRestrictionLimit: the flag is true
            /// exactly when the setter has run since the last construction or Reset, unless
            /// assembly code writes the internal flag itself.
            /// </summary>
            private double _RestrictionLimit; 
            /// <summary>
            /// Internal rather than private, so other code in the same assembly can read whether
            /// RestrictionLimit was assigned. Because it is a field, that code can also write it
            /// without touching the limit.
            /// </summary>
            internal bool _useRestrictionLimit;
            public string AccountNumber;
            public string GenericStatus;
            public string GuestID;
            public string Language; //OPTIONAL
            public string VoiceDID; //OPTIONAL
            public string DataDID; //OPTIONAL
            public string StationNumber;
            public string RoomNumber;
            private bool _inhibit;
            internal bool _useInhibit;
            public string Password; //OPTIONAL
            public string AccessLevel;
            public string Rate;
            public string VendorSpecificField; //Options
            public string VIPStatus;
            public string GroupNumber;
            public string GroupDirectoryStatus;
            public string MovieAccess;//OPTIONAL
            public string BillingAccess;//OPT
            public string GameAccess;//OPTIONAL
            public string GroupName;//OPTIONAL
            public string MusicPreference;//OPTIONAL
            public string ExcludedDMMs;//OPTIONAL
            public string DepartureDate;//OPTIONAL
            public string CheckoutTime;//OPTIONAL
            public string FirstName;//OPTIONAL
            public string LastName;//OPTIONAL
            public string PhoneNumber;//Mandatory
            public string EmailAddress;//OPT
            public string MembershipNumber; // unsupported DIALOG 

            /// <summary>
            /// For example, after RestrictionLimit = 0 the getter returns 0, just as on a fresh
            /// instance, but _useRestrictionLimit is now true. The flag is the only way to tell the
            /// two apart. The setter applies no range check, so a negative value is stored as
            /// given.
            /// </summary>
            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set
                {
                    _useRestrictionLimit = true;
                    _RestrictionLimit = value;
                }
            }

            /// <summary>
            /// Inhibit = false still sets _useInhibit to true, so an explicit false differs from
            /// the default false left by the constructor. Reading the getter never changes the
            /// flag.
            /// </summary>
            public bool Inhibit
            {
                get { return _inhibit; }
                set
                {
                    _useInhibit = true;
                    _inhibit = value;
                }
            }
        }

        /// <summary>
        /// Has no flagged properties, so every field relies on the empty string or 0 to mean not
        /// supplied. There is no Reset here, so clearing an instance means creating a new one.
        /// </summary>
        public class CheckOutGuestMessageArgs : System.EventArgs
        {

            public CheckOutGuestMessageArgs()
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

            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string StationNumber; //MANDATORY
            public string RoomNumber;//OPT
            public string AccountNumber; //OPT
            public string GroupNumber;//OPT
            public string GuestPIN; //OPT
            public string GroupName;//OPT
            public string ExcludedDMMs;//OPT
            public string FirstName;//OPT
            public string LastName;//OPT
            public string PhoneNumber;//OPT
            public string EmailAddress;//OPT
            public string LockID;
            public string KeyGuestID;
            public string GuestID;
            public string MembershipNumber;
        }

        /// <summary>
        /// PortNumber and Time are strings, so their format is whatever the caller writes. The
        /// class neither parses nor validates them, and both start empty.
        /// </summary>
        public class LodgingLinkDescribeMessageArgs : System.EventArgs
        {

            public LodgingLinkDescribeMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                FullName = "";
                DMM = "";
                Time = "";
                PortNumber = "";

            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal
            public string FullName; //OPTIONAL
            public string DMM;
            public string Time; //OPTIONAL
            public string PortNumber;
        }

        /// <summary>
        /// Pairs the current identifiers StationNumber, RoomNumber and LockID with
        /// NewStationNumber, NewRoomNumber and NewLockID. Each field is set on its own, and nothing
        /// here checks that a new value differs from the old one or that both halves of a pair are
        /// filled.
        /// </summary>
        public class SwapMessageArgs : System.EventArgs
        {
            public SwapMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                GenericStatus = "";
                NewStationNumber = "";
                NewRoomNumber = "";
                StationNumber = "";
                RoomNumber = "";
                VendorSpecificField = "";
                ExcludedDMMs = "";
                LockID = "";
                NewLockID = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string GenericStatus;
            public string NewStationNumber;
            public string NewRoomNumber;
            public string StationNumber;
            public string RoomNumber;
            public string VendorSpecificField;
            public string ExcludedDMMs;
            public string LockID; // unsupported DIALOG
            public string NewLockID; // unsupported DIALOG
        }

        /// <summary>
        /// Carries both flagged values, RestrictionLimit and Inhibit, with the same setter
        /// behaviour as CheckInGuestMessageArgs. They sit among a smaller set of identifying
        /// fields, and each flag records only whether its own property was assigned.
        /// </summary>
        public class CreditLimitMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Writes _RestrictionLimit and _inhibit directly, beside their flags, so neither
            /// property setter runs. A new instance therefore reports both values as not given.
            /// </summary>
            public CreditLimitMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                _useRestrictionLimit = false;
                _RestrictionLimit = 0;
                AccountNumber = "";
                VoiceDID = "";
                DataDID = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                _useInhibit = false;
                GuestPIN = "";
                ExcludedDMMs = "";
            }

            /// <summary>
            /// Returns the instance to its constructor state, so after Reset both RestrictionLimit
            /// and Inhibit read as unset, even if they were assigned before. Keep this list matched
            /// to the constructor when adding fields.
            /// </summary>
            public void Reset()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                _useRestrictionLimit = false;
                _RestrictionLimit = 0;
                AccountNumber = "";
                VoiceDID = "";
                DataDID = "";
                StationNumber = "";
                RoomNumber = "";
                _inhibit = false;
                _useInhibit = false;
                GuestPIN = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            /// <summary>
            /// For example, setting the limit to 150.5 stores 150.5 and marks it as given. Setting
            /// it again to 0 stores 0 but keeps the flag true; only Reset or a new instance clears
            /// it.
            /// </summary>
            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set
                {
                    _useRestrictionLimit = true;
                    _RestrictionLimit = value;
                }
            }
            private double _RestrictionLimit;
            internal bool _useRestrictionLimit;
            public string AccountNumber; //OPT
            public string VoiceDID;
            public string DataDID;
            public string StationNumber; //MANDATORY
            public string RoomNumber; //OPT
            /// <summary>
            /// Same pattern as RestrictionLimit: any assignment, true or false, sets _useInhibit.
            /// The backing field is declared after the property, which C# allows, and the
            /// constructor still sets it before any setter can run.
            /// </summary>
            public bool Inhibit
            {
                get { return _inhibit; }
                set
                {
                    _useInhibit = true;
                    _inhibit = value;
                }
            }
            private bool _inhibit;
            internal bool _useInhibit;
            public string GuestPIN;//OPT
            public string ExcludedDMMs;//OPT
        }

        /// <summary>
        /// Apart from the two integer ids, every value is a string. ExpirationTime is free text
        /// rather than a DateTime, so no parsing, range or time-zone handling happens in this
        /// class.
        /// </summary>
        public class KeyLinkRequestMessageArgs : System.EventArgs
        {

            public KeyLinkRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                Password = "";
                AccessLevel = "";
                ExpirationTime = "";
                ExcludedDMMs = "";
                RequestLockIDs = "";


            }

            public int TransactionID;
            public int SequenceNumber;
            public string Password; // unsupported DIALOG
            public string AccessLevel; // unsupported DIALOG
            public string ExpirationTime; // unsupported DIALOG
            public string ExcludedDMMs;  // unsupported DIALOG
            public string RequestLockIDs; // unsupported DIALOG

        }

        /// <summary>
        /// A reply-side holder. GenericStatus, DMM and the lock fields are all strings that start
        /// empty, so an absent lock description reads as "" for LockID, LockType and LockName
        /// alike.
        /// </summary>
        public class KeyLinkMessageArgs : System.EventArgs
        {

            public KeyLinkMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";
                DMM = "";
                DetailedResponseCode = "";
                LockID = "";
                LockType = "";
                LockName = "";

            }


            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal 0x3C
            public string GenericStatus;
            public string DMM;
            public string DetailedResponseCode; // unsupported DIALOG
            public string LockID;// unsupported DIALOG
            public string LockType;// unsupported DIALOG
            public string LockName;// unsupported DIALOG
        }

        /// <summary>
        /// The only request class here with a flagged integer, NumberOfKeys. Its dates and times
        /// (ArrivalDate, DepartureDate, ExpirationDate, ArrivalTime, CheckoutTime, ExpirationTime)
        /// are all strings, stored exactly as assigned and never parsed.
        /// </summary>
        public class KeyCreateRequestMessageArgs : System.EventArgs
        {

            /// <summary>
            /// Writes _NumberOfKeys directly and clears _useNumberOfKeys, so a new request reports
            /// the key count as not given rather than as a requested count of 0.
            /// </summary>
            public KeyCreateRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                TextString = "";
                ArrivalDate = "";
                Category = "";
                DepartureDate = "";
                RoomType = "";
                VIPStatus = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                RoomNumber = "";
                ToStationNumber = "";
                TerminalNumber = "";
                Password = "";
                AccessLevel = "";
                _useNumberOfKeys = false;
                _NumberOfKeys = 0;
                CheckoutTime = "";
                ExpirationDate = "";
                ExpirationTime = "";
                PassNumberOption = "";
                Duration = "";
                AdditionalRoom1 = "";
                AdditionalRoom2 = "";
                AdditionalRoom3 = "";
                Track1 = "";
                Track2 = "";
                OperatorID = "";
                ArrivalTime = "";
                ExcludedDMMs = "";
                RFIDOption = "";
                Track3 = "";
                CardSerialNumber = "";
                LockID = "";
                KeyGuestID = "";
                KeyGuestPIN = "";
                GuestID = "";
                MembershipNumber = "";
            }

            /// <summary>
            /// Mirrors the constructor field by field, including clearing _useNumberOfKeys. A field
            /// added to the class and missed here keeps its previous value when the instance is
            /// reused.
            /// </summary>
            public void Reset()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                TextString = "";
                ArrivalDate = "";
                Category = "";
                DepartureDate = "";
                RoomType = "";
                VIPStatus = "";
                FirstName = "";
                LastName = "";
                AccountNumber = "";
                RoomNumber = "";
                ToStationNumber = "";
                TerminalNumber = "";
                Password = "";
                AccessLevel = "";
                _useNumberOfKeys = false;
                _NumberOfKeys = 0;
                CheckoutTime = "";
                ExpirationDate = "";
                ExpirationTime = "";
                PassNumberOption = "";
                Duration = "";
                AdditionalRoom1 = "";
                AdditionalRoom2 = "";
                AdditionalRoom3 = "";
                Track1 = "";
                Track2 = "";
                OperatorID = "";
                ArrivalTime = "";
                ExcludedDMMs = "";
                RFIDOption = "";
                Track3 = "";
                CardSerialNumber = "";
                LockID = "";
                KeyGuestID = "";
                KeyGuestPIN = "";
                GuestID = "";
                MembershipNumber = ""; // unsupported by DIALOG
            }

            public int TransactionID;
            public int SequenceNumber;
            public string TextString;
            public string ArrivalDate;
            public string Category;
            public string DepartureDate;
            public string RoomType;
            public string VIPStatus;
            public string FirstName;
            public string LastName;
            public string AccountNumber;
            public string RoomNumber;
            public string ToStationNumber;
            public string TerminalNumber;
            public string Password;
            public string AccessLevel;
            /// <summary>
            /// For example, NumberOfKeys = 2 stores 2 and sets _useNumberOfKeys. NumberOfKeys = 0
            /// or a negative number is also stored and flagged, because the setter has no range
            /// check.
            /// </summary>
            public int NumberOfKeys
            {
                get { return _NumberOfKeys; }
                set
                {
                    _useNumberOfKeys = true;
                    _NumberOfKeys = value;
                }
            }
            private int _NumberOfKeys;
            internal bool _useNumberOfKeys;
            public string CheckoutTime;
            public string ExpirationDate;
            public string ExpirationTime;
            public string PassNumberOption;
            public string Duration;
            /// <summary>
            /// Three fixed fields rather than a collection, so at most three extra rooms can be
            /// carried. Unused ones stay empty, and nothing requires them to be filled in order.
            /// </summary>
            public string AdditionalRoom1;
            public string AdditionalRoom2;
            public string AdditionalRoom3;
            public string Track1;
            public string Track2;
            public string OperatorID;
            public string ArrivalTime;
            public string ExcludedDMMs;
            public string RFIDOption;
            public string Track3;
            public string CardSerialNumber; // unsupported DIALOG
            public string LockID; // unsupported DIALOG
            public string KeyGuestID; // unsupported DIALOG
            public string KeyGuestPIN;
            public string GuestID; // unsupported DIALOG
            public string MembershipNumber; // unsupported DIALOG
        }

        /// <summary>
        /// ChargeAmount, Tax, Discount, ServiceCharge and TipAmount are separate double fields,
        /// each 0 by default. The class computes no total from them, and a 0 in any of them also
        /// means not set.
        /// </summary>
        public class POSPostRequestDataMessageArgs : System.EventArgs
        {

            public POSPostRequestDataMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                Category = "";
                ChargeAmount = 0;
                TerminalNumber = "";
                Tax = 0;
                Discount = 0;
                ServiceCharge = 0;
                SelectedItemDescription = "";
                SelectedItemNumber = "";
                TenderKeyNumber = "";
                TipAmount = 0;

            }


            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal E1 - POS request for data / 
            public string Category;
            public double ChargeAmount;
            public string TerminalNumber; //POS terminal number as defined by the hotel --- OPT
            public double Tax;
            public double Discount;
            public double ServiceCharge;
            public string SelectedItemDescription;
            public string SelectedItemNumber;
            public string TenderKeyNumber;
            public double TipAmount;


        }

        /// <summary>
        /// Uses the same flagged RestrictionLimit pattern as CreditLimitMessageArgs, but it has no
        /// Inhibit property. Every other field is a string that starts empty.
        /// </summary>
        public class RestrictPhoneMessageArgs : System.EventArgs
        {
            /// <summary>
            /// Clears the limit and its flag by writing the fields directly. Calling the
            /// RestrictionLimit setter here would leave _useRestrictionLimit true on every new
            /// instance.
            /// </summary>
            public RestrictPhoneMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                _RestrictionLimit = 0;
                _useRestrictionLimit = false;
                GenericStatus = "";
                StationNumber = "";
                AccessLevel = "";
                AccountNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }

            public void Reset()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                _RestrictionLimit = 0;
                _useRestrictionLimit = false;
                GenericStatus = "";
                StationNumber = "";
                AccessLevel = "";
                AccountNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";

            }
            public int TransactionID;
            public int SequenceNumber;
            /// <summary>
            /// The setter's side effect is the point: assigning any value, even 0, marks the limit
            /// as given until Reset runs, while reading it has no effect.
            /// </summary>
            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set
                {
                    _useRestrictionLimit = true;
                    _RestrictionLimit = value;
                }
            }
            private double _RestrictionLimit;
            internal bool _useRestrictionLimit;
            public string GenericStatus; //MANDATORY
            public string StationNumber;//OPT
            public string AccessLevel; // unsupported DIALOG
            public string AccountNumber; //IMP
            public string GuestPIN; 
            public string ExcludedDMMs; // unsupported DIALOG
        }

        /// <summary>
        /// Mixes counts and money. NumberOfCovers and NumberOfChildCovers are int, while
        /// PrepaymentAmount, ChargeAmount and TipAmount are double. All five start at 0 with no
        /// flag, so zero also stands for not set.
        /// </summary>
        public class POSPostRequestMessageArgs : System.EventArgs
        {

            public POSPostRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                PostingTransactionID = "";
                PrepaymentAmount = 0;
                AgentID = "";
                AccountNumber = "";
                GenericStatus = "";
                FolioPostingTransactionCode = "";
                RevenueCode = "";
                ChargeDescription = "";
                ChargeAmount = 0;
                GuestID = "";
                RoomNumber = "";
                TerminalNumber = "";
                ExpirationDate = "";
                Time = "";
                Duration = "";
                TableNumber = "";
                NumberOfCovers = 0;
                MealTimePeriod = "";
                ServerID = "";
                CheckNumber = "";
                ChargeNumber = "";
                TenderKeyNumber = "";
                TipAmount = 0;
                SplitIndicator = "";
                FullName = "";
                Track2 = "";
                POSIdentifier = "";
                AccountType = "";
                PMSIdentifier = "";
                NumberOfChildCovers = 0;
                GuestSearchData = "";
                GuestSearchDataType = "";
                SourcePropertyID = "";
                DestinationPropertyID = "";
                TrainingMethod = "";
            }


            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal E7
            public string PostingTransactionID;
            public double PrepaymentAmount;
            public string AgentID;
            public string AccountNumber;
            public string GenericStatus;
            public string FolioPostingTransactionCode;
            public string RevenueCode; //MANDATORY Defines what the charge is (service or product charge)
            public string ChargeDescription; //OPT Max Length 15
            public double ChargeAmount; 
            public string GuestID;
            public string RoomNumber;
            public string TerminalNumber; //OPT - user defined
            public string ExpirationDate;//OPT
            public string Time; //MANDATORY
            public string Duration; //OPT
            public string TableNumber;
            public int NumberOfCovers;
            public string MealTimePeriod;
            public string ServerID;
            public string CheckNumber;
            public string ChargeNumber;
            public string TenderKeyNumber;
            public double TipAmount;
            public string SplitIndicator;
            public string FullName;
            public string Track2;
            public string POSIdentifier;
            public string AccountType;
            public string PMSIdentifier;
            public int NumberOfChildCovers;
            public string GuestSearchData;
            public string GuestSearchDataType;
            public string SourcePropertyID;
            public string DestinationPropertyID;
            public string TrainingMethod;

        }


        /// <summary>
        /// Every value, including GeneralResponseCode and PMSIdentifier, is a string. No result is
        /// parsed into numbers here, and an absent code reads as "".
        /// </summary>
        public class POSPostResponseMessageArgs : System.EventArgs
        {
            public POSPostResponseMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                GeneralRemarks = "";
                AccountNumber = "";
                GenericStatus = "";
                FolioPostingTransactionCode = "";
                GeneralResponseCode = "";
                PMSIdentifier = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string GeneralRemarks;
            public string AccountNumber;
            public string GenericStatus;
            public string FolioPostingTransactionCode;
            public string GeneralResponseCode;
            public string PMSIdentifier;

        }

        /// <summary>
        /// Every identifier is a string that starts empty. Language is kept as whatever text is
        /// assigned; no code list or case rule is applied here.
        /// </summary>
        public class LanguageMessageArgs : System.EventArgs
        {

            public LanguageMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                Language = "";
                StationNumber = "";
                RoomNumber = "";
                AccountNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string Language;  //CONFIRMED
            public string StationNumber;//OPT
            public string RoomNumber; //NEEDED
            public string AccountNumber;
            public string GuestPIN; //OPT 
            public string ExcludedDMMs; // unsupported DIALOG
        }

        /// <summary>
        /// GenericStatus is a plain string, so a missing status is "". The station, room, account
        /// and group identifiers are independent fields that nothing cross-checks.
        /// </summary>
        public class VIPMessageArgs : System.EventArgs
        {

            public VIPMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                AccountNumber = "";
                GroupNumber = "";
                GuestPIN = "";
                GroupName = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string GenericStatus;
            public string StationNumber; //MANDATORY
            public string RoomNumber;//OPT
            public string AccountNumber; //NEEDED
            public string GroupNumber; // NEEDED
            public string GuestPIN; //OPT
            public string GroupName; //OPT
            public string ExcludedDMMs; // unsupported DIALOG
        }

        /// <summary>
        /// Just the two ids plus StationNumber and ExcludedDMMs, both empty until set.
        /// </summary>
        public class RestoreGuestMessageArgs : System.EventArgs
        {
            public RestoreGuestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                StationNumber = "";
                ExcludedDMMs = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string StationNumber;
            public string ExcludedDMMs; // unsupported DIALOG
        }
        /// <summary>
        /// StationNumber and NewStationNumber are set separately. The class does not check that
        /// they differ or that either is filled.
        /// </summary>
        public class CopyMailboxMessageArgs : System.EventArgs
        {
            public CopyMailboxMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                NewStationNumber = "";
                StationNumber = "";
                ExcludedDMMs = "";
            }
            public int TransactionID;
            public int SequenceNumber;
            public string NewStationNumber;
            public string StationNumber;
            public string ExcludedDMMs; // unsupported DIALOG
        }

        /// <summary>
        /// Date and Time are separate strings, so this object holds no combined timestamp and
        /// checks no format. ChargeAmount is a double that defaults to 0.
        /// </summary>
        public class PostCallChargeMessageArgs : System.EventArgs
        {
            public PostCallChargeMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                PhoneNumber = "";
                ChargeAmount = 0;
                StationNumber = "";
                Date = "";
                Time = "";
                Duration = "";
                CallType = "";
                Trunk = "";
                TandemCallIndicator = "";
                AccountNumber = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;  //Date and Time are MANDATORY
            public string PhoneNumber;
            public double ChargeAmount;// DIALOG doesn't seem to be support Currency code - we are assuimg $
            public string StationNumber; // UNSUPPORTED
            public string Date;
            public string Time;
            public string Duration; // UNSUPPORTED
            public string CallType;
            public string Trunk;
            public string TandemCallIndicator;
            public string AccountNumber;
        }

        /// <summary>
        /// Has exactly the same fields as LodgingLinkStopMessageArgs, so the class type itself is
        /// what distinguishes the two messages.
        /// </summary>
        public class LodgingLinkStartMessageArgs : System.EventArgs
        {

            public LodgingLinkStartMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";

            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal 0x04
            public string GenericStatus;
        }

        /// <summary>
        /// Identical in shape to LodgingLinkStartMessageArgs; only the type tells them apart.
        /// </summary>
        public class LodgingLinkStopMessageArgs : System.EventArgs
        {
            public LodgingLinkStopMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";

            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; // 0x05
            public string GenericStatus;

        }

        /// <summary>
        /// NumberOfKeys here is a plain int field, unlike the flagged property on
        /// KeyCreateRequestMessageArgs. A reply with 0 keys and one whose count was never set
        /// therefore look the same.
        /// </summary>
        public class KeyCreateMessageArgs : System.EventArgs
        {

            public KeyCreateMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = "";
                GenericStatus = "";
                ToStationNumber = "";
                TerminalNumber = "";
                NumberOfKeys = 0;
                GeneralResponseCode = "";
                DetailedResponseCode = "";
                RFIDIdentifier = "";
                CardSerialNumber = "";
                KeyGuestID = "";
                KeyGuestPIN = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM;
            public string TextString;
            public string GenericStatus;
            public string ToStationNumber;
            public string TerminalNumber;
            public int NumberOfKeys;
            public string GeneralResponseCode;
            public string DetailedResponseCode;
            public string RFIDIdentifier;
            public string CardSerialNumber;
            public string KeyGuestID;
            public string KeyGuestPIN;

        }

        /// <summary>
        /// Date and Time are strings. As the existing note on Time says, their format is left to
        /// the caller, and nothing here converts or checks them.
        /// </summary>
        public class WakeUpRequestMessageArgs : System.EventArgs
        {

            public WakeUpRequestMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = ""; //UNSUPPORTED
                AccountNumber = "";
                GroupNumber = "";
                StationNumber = "";
                Date = "";
                Time = ""; //IMP - Format of time should be based on the settings of room MIC - DIALOG Switch Profile
                GenericStatus = "";
                RoomNumber = "";
                GuestPIN = "";
                ExcludedDMMs = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal 0x40
            public string TextString; // UNSUPPORTED
            public string AccountNumber;
            public string GroupNumber;
            public string StationNumber;
            public string Date;
            public string Time; // IMP - Format of time should be based on the settings of room MIC - DIALOG Switch Profile
            public string GenericStatus;
            public string RoomNumber;
            public string GuestPIN;
            public string ExcludedDMMs; // unsupported DIALOG
        }

        /// <summary>
        /// GeneralResponseCode and DetailedResponseCode sit beside GenericStatus as separate
        /// strings, each empty until set, so any mix of the three may be present.
        /// </summary>
        public class WakeUpStatusMessageArgs : System.EventArgs
        {

            public WakeUpStatusMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                GenericStatus = "";
                StationNumber = "";
                Date = "";
                Time = "";
                Duration = ""; //UNSUPPORTED
                AccountNumber = "";
                GroupNumber = "";
                RoomNumber = "";
                GeneralResponseCode = "";
                DetailedResponseCode = "";
                GuestPIN = "";
                ExcludedDMMs = ""; //UNSUPPORTED
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal 0x41 
            public string GenericStatus;
            public string StationNumber;
            public string Date;
            public string Time;
            public string Duration; //UNSUPPORTED
            public string AccountNumber;
            public string GroupNumber;
            public string RoomNumber;
            public string GeneralResponseCode;
            public string DetailedResponseCode;
            public string GuestPIN;
            public string ExcludedDMMs;//UNSUPPORTED
        }

        /// <summary>
        /// MovieAccess, BillingAccess and GameAccess are three independent strings. Setting one
        /// leaves the others empty.
        /// </summary>
        public class RestrictMovieMessageArgs : System.EventArgs
        {
            public RestrictMovieMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                RoomNumber = "";
                MovieAccess = "";
                BillingAccess = "";
                GameAccess = "";
                ExcludedDMMs = ""; //UNSUPPORTED
            }
            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //Hexadecimal 0x43 YES
            public string AccountNumber; //YES
            public string RoomNumber; //YES
            public string MovieAccess; //YES
            public string BillingAccess;
            public string GameAccess;
            public string ExcludedDMMs; //UNSUPPORTED
        }

        /// <summary>
        /// Flags RestrictionLimit the same way CheckInGuestMessageArgs does, but it has no Inhibit
        /// property. All other values are plain fields where "" means not given.
        /// </summary>
        public class AddExtensionMessageArgs : System.EventArgs
        {

            public AddExtensionMessageArgs()
            {
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                VIPStatus = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                GuestID = ""; //UNSUPPORTED
                Language = "";
                VoiceDID = "";
                DataDID = "";
                StationNumber = "";
                Password = ""; //UNSUPPORTED - 
                AccessLevel = ""; //UNSUPPORTED
                GroupName = "";
                MusicPreference = ""; //UNSUPPORTED
                ExcludedDMMs = ""; //UNSUPPORTED
                DepartureDate = "";  // In Format of DDMMMYY OR DDMMM 10JAN15 or 10JAN
                CheckoutTime = ""; //Should be in th format hh:mm OR an empty string (This is equal to Days to check out/On going disputes)
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                VendorSpecificField = ""; //UNSUPPORTED
            }

            /// <summary>
            /// Matches the constructor, writing _RestrictionLimit directly so _useRestrictionLimit
            /// ends false. New fields must be added to both lists.
            /// </summary>
            public void Reset()
            {
                _useRestrictionLimit = false;
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                VIPStatus = "";
                _RestrictionLimit = 0;
                AccountNumber = "";
                GroupNumber = "";
                GroupDirectoryStatus = "";
                GuestID = ""; //UNSUPPORTED
                Language = "";
                VoiceDID = "";
                DataDID = "";
                StationNumber = "";
                Password = ""; //UNSUPPORTED
                AccessLevel = ""; //UNSUPPORTED
                GroupName = "";
                MusicPreference = ""; //UNSUPPORTED
                ExcludedDMMs = ""; //UNSUPPORTED
                DepartureDate = ""; // In Format of DDMMMYY OR DDMMM 10JAN15 or 10JAN
                CheckoutTime = ""; //Should be in th format hh:mm OR an empty string
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
                VendorSpecificField = ""; //UNSUPPORTED
            }

            public int TransactionID;
            public int SequenceNumber;
            public string FullName; //Primary Guest in the Room
            public string VIPStatus;
            /// <summary>
            /// Any assignment, including 0, sets _useRestrictionLimit; only the constructor or
            /// Reset clears it.
            /// </summary>
            public double RestrictionLimit
            {
                get { return _RestrictionLimit; }
                set
                {
                    _useRestrictionLimit = true;
                    _RestrictionLimit = value;
                }
            }
            private double _RestrictionLimit;
            internal bool _useRestrictionLimit;
            public string AccountNumber;
            public string GroupNumber;
            public string GroupDirectoryStatus;
            public string GuestID; //UNSUPPORTED
            public string Language;
            public string VoiceDID;
            public string DataDID;
            public string StationNumber;
            public string Password; //UNSUPPORTED
            public string AccessLevel; //UNSUPPORTED
            public string GroupName;
            public string MusicPreference; //UNSUPPORTED
            public string ExcludedDMMs; //UNSUPPORTED
            /// <summary>
            /// Stored as text in the form noted in the constructor, e.g. "10JAN15" or "10JAN". The
            /// class does not parse it, so text in any other form is kept unchanged.
            /// </summary>
            public string DepartureDate;
            public string CheckoutTime;
            public string FirstName;
            public string LastName;
            public string PhoneNumber;
            public string EmailAddress;
            public string VendorSpecificField; //UNSUPPRTED
        }

        /// <summary>
        /// Has no flagged properties or Reset. Each identifier defaults to the empty string and is
        /// independent of the others.
        /// </summary>
        public class RemoveExtensionMessageArgs : System.EventArgs
        {

            public RemoveExtensionMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                FullName = "";
                AccountNumber = "";
                GroupNumber = "";
                StationNumber = "";
                GuestPIN = "";
                GroupName = "";
                ExcludedDMMs = "";
                FirstName = "";
                LastName = "";
                PhoneNumber = "";
                EmailAddress = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string FullName;
            public string AccountNumber;
            public string GroupNumber;
            public string StationNumber;
            public string GuestPIN;
            public string GroupName;
            public string ExcludedDMMs;//UNSUPPORTED
            public string FirstName;
            public string LastName;
            public string PhoneNumber;
            public string EmailAddress;
        }

        /// <summary>
        /// Carries HeaderDMM and DMM as two separate strings, with AccountNumber, StationNumber and
        /// RoomNumber beside them, all empty until assigned.
        /// </summary>
        public class ResyncStartMessageArgs : System.EventArgs
        {

            public ResyncStartMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                AccountNumber = "";
                GenericStatus = "";
                StationNumber = "";
                RoomNumber = "";
                DMM = "";
                GuestPIN = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //0x4C
            public string AccountNumber;//YES
            public string GenericStatus;
            public string StationNumber;
            public string RoomNumber;
            public string DMM;
            public string GuestPIN; // UNSUPPORTED BY UHLL
        }

        /// <summary>
        /// The response counterpart has only GenericStatus, DMM and TextString beyond the header,
        /// each a string that starts empty.
        /// </summary>
        public class ResyncStartResponseMessageArgs : System.EventArgs
        {

            public ResyncStartResponseMessageArgs()
            {
                TransactionID = 0;
                SequenceNumber = 0;
                HeaderDMM = "";
                TextString = "";
                GenericStatus = "";
                DMM = "";
            }

            public int TransactionID;
            public int SequenceNumber;
            public string HeaderDMM; //0x4D
            public string TextString; // UNSUPPORTED BY UHLL 
            public string GenericStatus;
            public string DMM;
        }

        #endregion //UHLL State Change Events & Arg Structures

    }

}
