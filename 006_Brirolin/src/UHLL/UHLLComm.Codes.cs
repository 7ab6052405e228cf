namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        /// <summary>
        /// Return codes of the senders; 8 is what the numbered senders return when not connected.
        /// </summary>
        public enum ErrorCodes
        {
            SUCCESS = 0,
            ERROR_INVALID_ARG_VALUE = 6,
            ERROR_INVALID_TRANSACTION = 7,
            ERROR_BAD_DEVICE_STATE = 8
        }

        /// <summary>
        /// A sender's SequenceNumber argument is a request code (Single is the args classes'
        /// default of 0); it is replaced by the number sent. A multi-message transaction starts at
        /// First (1), continues with the numbers CALVARELTransactionIDManager hands out (2, 3, ...)
        /// and ends, like a single message, with Last (0).
        /// </summary>
        public enum SeqNumCodes
        {
            SeqNum_Single = 0,
            SeqNum_Last = 0,
            SeqNum_First = 1,
            SeqNum_BeginMulti = -1,
            SeqNum_MultiContinue = -2,
            SeqNum_MultiEnd = -3
        }

        /// <summary>
        /// Message types, as UHLLMessage.UHLLMessages numbers them.
        /// </summary>
        public enum MsgTypeCodes
        {
            MsgType_ParkingRequest = 7,
            MsgType_KeyReadRequest = 96
        }

        /// <summary>
        /// Triplet DFIDs, as UHLLMessage.UHLLDFIDs numbers them.
        /// </summary>
        public enum TripletCodes
        {
            TextString = 1,
            ArrivalDate = 5,
            Category = 7,
            FullName = 8,
            DepartureDate = 12,
            VIPStatus = 59,
            ErrorSeqNum = 90,
            TransactionID = 91,
            PropertyCode = 92,
            FirstName = 94,
            LastName = 95,
            AgentID = 104,
            AccountNumber = 106,
            GroupNumber = 109,
            GenericStatus = 144,
            FolioPostingTransactionCode = 145,
            ErrorCode = 146,
            RevenueCode = 147,
            ChargeDescription = 148,
            ChargeAmount = 149,
            BalanceAmount = 150,
            GuestMessageNumber = 156,
            GuestMessageDate = 157,
            GuestMessageTime = 158,
            UnreadMessageCount = 171,
            StationNumber = 174,
            RoomNumber = 175,
            DMM = 178,
            ToStationNumber = 179,
            TerminalNumber = 181,
            AccessLevel = 183,
            CheckoutTime = 186,
            GeneralResponseCode = 192,
            DetailedResponseCode = 193,
            Date = 196,
            Time = 197,
            Duration = 198,
            ReadMessageCount = 199,
            PortNumber = 207,
            OperatorID = 215,
            Urgent = 246,
            ReferenceNumber = 268,
            ArrivalTime = 278,
            TenderKeyNumber = 294,
            TipAmount = 295,
            GuestPINCode = 305,
            ReservationID = 316,
            RFIDIdentifier = 317,
            CardSerialNumber = 322,
            KioskNumberOrDeviceType = 323,
            GuestSearchData = 326,
            GuestSearchDataTypeIdentifier = 327,
            DestinationPropertyID = 342,
            TrainingMethod = 343,
            LockID = 345,
            LockType = 346,
            LockName = 347,

            RevenueCenter = 320,
            Taxes = 288,
            Discount = 289,
            ServiceCharge = 291,
            SelectedItemDescription = 292,
            SelectedItemNumber = 293,
            NumberOfVehicles = 341
        }
    }
}
