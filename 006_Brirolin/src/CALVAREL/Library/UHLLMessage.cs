using System;
using System.Collections.Generic;
using System.Text;

namespace Brirolin.CALVAREL.Library
{
    //  This is the main UHLL message
    //      The basic structure of the UHLL message is as follows 
    //       
    //       -----------------
    //       |               |   Message is divided into two parts. First part is the header section 
    //       |               |   followed by one or more tripplet sections.
    //       | Header        |   Header Section is fixed size and is 15bytes
    //       | Section       |
    //       |               |
    //       -----------------
    //       |               |
    //       |  Triplet1     |   First Tripplet
    //       |               |   Tripplets don't have fixed size: a 3 digit DFID and a 3 digit data length
    //       |               |   are followed by the data itself
    //       -----------------
    //                 .
    //                 .
    //       -----------------
    //       |               |
    //       |  Triplet      |   Last Tripplet
    //       |               |
    //       |               |
    //       ----------------- 
    
    
    // The following is C++ style UHLL Message header structure. In C#, there we could not read/write the following
    //  structure directly in to the streams.
    
    //  #define UHLL_MSG_HEADER_LEN                    15
    //  #define UHLL_MSG_HEADER_TYPE_START              0
    //  #define UHLL_MSG_HEADER_TYPE_LEN                2
    //  #define UHLL_MSG_HEADER_DMM_START               2
    //  #define UHLL_MSG_HEADER_DMM_LEN                 3
    //  #define UHLL_MSG_HEADER_SECONDARY_TYPE_START    5
    //  #define UHLL_MSG_HEADER_SECONDARY_TYPE_LEN      2
    //  #define UHLL_MSG_HEADER_TRANS_ID_START          7
    //  #define UHLL_MSG_HEADER_TRANS_ID_LEN            4
    //  #define UHLL_MSG_HEADER_SEQ_NUM_START           11
    //  #define UHLL_MSG_HEADER_SEQ_NUM_LEN             4

    //  typedef struct UHLL_Header
    //  {
    //      char  szMessageType[UHLL_MSG_HEADER_TYPE_LEN];

    //      char  szDestMsgDeviceNum[UHLL_MSG_HEADER_DMM_LEN];

    //      char  szSecondaryMessageType[UHLL_MSG_HEADER_SECONDARY_TYPE_LEN];

    //      char  szTransID[UHLL_MSG_HEADER_TRANS_ID_LEN];

    //      char  szSeqNum[UHLL_MSG_HEADER_SEQ_NUM_LEN];
    //  } UHLL_Message_Header;
    
    internal class UHLLMessage 
    {
        #region UHLL mesage types

        /// <summary>
        /// Thrown when attempting to parse a UHLLMessage with an invalid
        /// message type
        /// </summary>
        public class InvalidUHLLMessageException : ApplicationException
        {
            public InvalidUHLLMessageException(string message) : base (message) { }
        }

        public enum UHLLMessages
        {
	        DEVICE_NOT_RESPONDING = 1,   //00  01
            DEVICE_RESPONDING,           //00  02
            WAKEUP_INFO_REQUEST,         //00  03
            WAKEUP_INFO_RESPONSE,        //00  04
            GDPR_WIPE_GUEST_DATA,        //00  05
            GUEST_RESERVATION,           //00 06 Reservation Sync Message
            PARKING_REQ,                 //00  07
            PARKING_RESP,                //00  08

	        
            CHECK_IN_ROOM = 14,          //00  14
            CHECK_OUT_ROOM,              //00  15
            ADD_ROOM_NUMBER,             //00  16
            MAID_CODE,                   //00  17
            ROOM_MOVE,                   //00  18
            DO_NOT_DISTURB,              //00  19
            REQUEST_SYNC,                //00  20
            ARE_YOU_THERE,               //00  21
            REQ_MSG_COUNT,               //00  22
            CHANGE_GUEST_INFO,           //00  23
            ERROR,                       //00  24
            FOLIO_INFO,                  //00  25
            FOLIO_ITEM,                  //00  26
            BALANCE,                     //00  27
            GUEST_MSG_STATUS,            //00  28
            GUEST_MSG_HEADER,            //00  29
            GUEST_MSG_REQ,               //00  30
            GUEST_MSG_CALLER,            //00  31
            GUEST_MSG_DELIVERED,         //00  32
            GUEST_MSG_TEXT,              //00  33
            EXPRESS_CHECKOUT,            //00  34
            REQUEST_ROOM_STATUS,         //00  35
            NEW_MSG_NOTIFICATION,        //00  36
            REQ_FOLIO_INFO,              //00  37
            POST,                        //00  38
	        EXPRESS_CHECKOUT_REQ,        //00  39
	        REQ_FOLIO_ITEMS,             //00  40
            UNKNOWN,                     //00  41
            MSG_COUNT,                   //00  42
            ROOM_STATUS,                 //00  43

            ACK_MSG = 45,                //00  45
            NAK_MSG,                     //00  46
            DIRECTED_MSG,                //00  47
            CHECK_IN_GUEST,              //00  48
            CHECK_OUT_GUEST,             //00  49
            LL_DESCRIBE,                 //00  50
            HTTP_REQUEST,                //00  51
            SWAP,                        //00  52
            HTTP_RESPONSE,               //00  53
            CREDIT_LIMIT,                //00  54
            KEY_LINK_REQ,                //00  55
            KEY_LINK,                    //00  56
            KEY_CREATE_REQ,              //00  57
            ENQ_MSG,                     //00  58
            POS_POST_DATA,               //00  59
            RESTRICT_PHONE,              //00  60
            POS_POST_REQ,                //00  61
            POS_POST_RESP,               //00  62
            LANGUAGE,                    //00  63
            VIP,                         //00  64
            RESTORE_GUEST,               //00  65
            COPY_MAILBOX,                //00  66
            POST_CALL_CHARGE,            //00  67
            LL_START,                    //00  68
            LL_STOP,                     //00  69
            KEY_CREATE,                  //00  70
            WAKEUP_REQ,	                 //00  71
            WAKEUP_STATUS,	             //00  72
            NIGHT_AUDIT,	             //00  73
            NIGHT_AUDIT_DATA,            //00  74
            RESTRICT_MOVIE,              //00  75
            ADD_EXTENSION,               //00  76
            REMOVE_EXTENSION,            //00  77
            RESYNC_START,                //00  78
            RESYNC_START_RESPONSE,       //00  79
            RESYNC_DATA,                 //00  80
            RESYNC_DATA_RESPONSE,        //00  81
            RESYNC_END,                  //00  82
            RESYNC_END_RESPONSE,         //00  83
            POS_NOTIFY,                  //00  84
            POS_NOTIFY_RESP,             //00  85
            RFID_WRITE_REQ,	             //00  86	
            RFID_WRITE_RESP,             //00  87
            RFID_READ_REQ, 	             //00  88
            RFID_READ_RESP, 	         //00  89
            GUEST_MSG_TEXT_ONLINE,       //00  90
            GUEST_NAME = 93,             //00  93
            GROUP,                       //00  94
            MUSIC_PREFERENCE,            //00  95
            KEY_READ_REQUEST,            //00  96
            KEY_READ_RESPONSE,           //00  97
            DEBUG_INFO=99                //00  99
        }

        #endregion

        #region UHLL DFIDs

        /// <summary>
        /// This is an enumeration of the possible values of a UHLL
        /// Data Field ID.
        /// </summary>
        public enum UHLLDFIDs
        {
            STRING=1,
	        RES_REF_FIELDS,
	        RES_CONF_NUM,
	        RES_CONF_PAGE,
	        ARRIVAL_DATE,
	        MARKET,
	        CATEGORY,
	        FULL_NAME,
	        RES_HOLD,
	        RES_STATUS,
	        PMS_RES_NUM,
	        DEPARTURE_DATE,
	        ROOM_TYPE,
	        NUM_ROOMS,
            NUM_ADULTS,
	        NUM_CHILDREN,
	        TITLE,
	        BUSINESS_NAME,
	        ADDRESS_1,
	        ADDRESS_2,
	        CITY,
	        STATE,
	        ZIP,
	        COUNTRY,
	        PHONE,
	        PHONE_ID,
	        RES_SOURCE_1,
	        RES_SOURCE_2,
	        RES_SOURCE_3,
	        RES_SOURCE_4,
	        RES_REQ_CODE_1,
	        RES_REQ_CODE_2,
	        RES_REQ_CODE_3,
	        RES_REQ_CODE_4,
	        RES_REQ_CODE_5,
	        TOUR_NUM,
	        FLIGHT_ETA,
	        FLIGHT_NUM,
	        HCC_FLAG,
	        TA_PHONE_NUM,
	        TA_NAME,
	        TA_ADDRESS_1,
	        TA_ADDRESS_2,
	        TA_CITY,
	        TA_STATE,
	        TA_ZIP,
	        TA_COUNTRY,
	        CONF_REQ,
	        GUEST_HISTORY_NUM,
	        BOOKING_LOCATION,
	        RECORD_LOCATOR,
	        COMP_FLAG,
	        RATE_PLAN,
	        NUM_RATES,
	        RATE_FIELD,
	        CONF_REMARKS,
	        GENERAL_REMARKS,
	        RES_FROM,
	        VIP_STATUS,
	        VIP_COMP_AUTH,
	        CANCELLATION_NUM,
	        PREV_REQ_1,
	        PREV_REQ_2,
	        PREV_REQ_3,
	        PREV_REQ_4,
	        PREV_REQ_5,
	        BOOKING_SOURCE,
	        USER_SOURCE,
	        RES_LINKAGE_PAGE,
	        STAYS_24_MON_THIS,
	        NIGHTS_24_MON_THIS,
	        STAYS_APRIL_THIS,
	        NIGHTS_APRIL_THIS,
	        STAYS_24_MON_ALL,
	        NIGHTS_24_MON_ALL,
	        STAYS_APRIL_ALL,
	        NIGHTS_APRIL_ALL,
	        STAY_COUNT,
	        DFID_3_STAYS_ALL,
	        STAY_THIS,
	        FREQUENT_FLYER_NUM,
	        FREQUENT_FLYER_OPT,
	        NUM_FIELDS,
	        RESTRICTION_STATUS,
	        RESTRICTION_START_DATE,
	        RESTRICTION_LAST_DATE,
	        RESTRICTION_TYPE,
	        RESTRICTION_CODE,
	        RESTRICTION_LIMIT,
	        SEQUENCE_NUM,
	        TRANS_ID,
	        PROPERTY_CODE,
	        QUOTED_RATE,
            FIRST_NAME,
            LAST_NAME,
            DUP_CONF_FLAG,
	        CONFIDENTIAL_RATE,
	        TRANS_TYPE,
	        PREPAY_DATE,
	        PREPAY_AMOUNT,
	        PREPAY_DISC_AMOUNT,
	        PREPAY_TYPE,
	        CC_TYPE,
	        AGENT_ID,
	        REFUND_FLAG,
	        DIRECT_BILL_ACCT_NUM,
	        DIRECT_BILL_ACCT_DESC,
	        DIRECT_BILL_ACCT_STATUS,
	        GROUP_NUMBER,
	        HYMARK_BOOKING_NUM,
	        ORG_NAME,
	        FAX_NUM,
	        CONTACT_NAME,
	        MARKET_SEGMENT,
	        EVENT_NAME,
	        CUTOFF_DATE,
	        ADDED_CHANGED_DATE,
	        SALES_MANAGER_ID,
	        NUM_COMMENTS,
	        COMMENTS,
	        GROUP_STATUS,
	        RATE_START_DATE,
	        RATE_END_DATE,
	        CONF_RATE_INDICATOR,
	        COMMIS_RATE_FLAG,
	        BOOKING_METHOD,
	        MIN_ADULTS,
	        MAX_ADULTS,
	        MAX_OCCUPANCY,
	        MIN_STAY_LENGTH,
	        MAX_STAY_LENGTH,
	        REDUCED_STAY_FLAG,
	        ADD_SHIFT_STAY_FLAG,
	        ROOM_RATES_TYPE,
	        INVENTORY_DATE,
	        INVENTORY_STATUS,
	        ROOM_INVENTORY_TYPE,
	        SOLD_TYPE,
	        GROUP_MARKET,
	        EX_REMARKS,
	        SHARE_LINKAGE_ID,
	        REMARK_1,
	        REMARK_2,
	        GENERIC_STATUS,
	        FOLIO_TRANS_CODE,
	        ERROR_CODE,
	        REVENUE_CODE,
	        CHARGE_DESC,
	        CHARGE_AMT,
	        BALANCE_AMT,
	        MSG_WAITING,
	        GM_MSG_MASK,
	        POST_DATE,
	        GM_MSG_RECEIVER,
	        CHARGE_INDICATOR,
	        GM_MSG_NUM,
	        GM_MSG_DATE,
	        GM_MSG_TIME,
	        GM_CALLER_NAME,
	        GM_CALLER_LOCATION,
	        GM_CALLER_PHONE_NUM,
	        GM_MSG_TEXT,
	        GUEST_ID,
	        LANGUAGE,
	        NEW_STATION_NUM,
	        VOICE_DID,      
	        DATA_DID,
	        RESYNC_FLAG,    
	        NEW_ROOM_NUM,    
	        MSG_COUNT,  
	        UNREAD_MSG_COUNT,  
	        RESYNC_TYPE,
	        CITY_LEDGER_ACCT_NUM,
	        STATION_NUM,
            ROOM_NUM,
	        CORPORATE_ID,
	        INHIBIT,
	        DMM,
	        TO_STATION_NUM,
	        FROM_STATION_NUM,
	        TERMINAL_NUM,
	        PASSWORD,
	        ACCESS_LEVEL,
	        NUM_KEYS,
	        DEPOSIT_DUE,
	        CHECKOUT_TIME,
	        EXPIRATION_DATE,
	        EXPIRATION_TIME,
	        PASS_NUM_OPTION,
	        PASS_NUM_MASK,
	        CONT_CODE,
	        GENERAL_RESP_CODE,
	        DETAILED_RESP_CODE,
	        WORK_PHONE,
	        DATE_DEPOSIT_REQ,
	        DATE,
            TIME,
	        DURATION,
	        READ_MSG_COUNT,
	        RATE,
	        VENDOR_FIELD,
	        CC_NUM,
	        POS_BILLING_ID,
	        CALL_TYPE,
	        TRUNK,
	        TANDEM_CALL_IND,
            PORT_NUM,
	        ADDL_ROOM_1,
	        ADDL_ROOM_2,
	        ADDL_ROOM_3,
            RETAIN_CARD,
	        TRACK_1,
	        TRACK_2,
	        TRACK_3,
            OPERATOR_ID,
	        TABLE_NUM,
	        NUM_COVERS,
	        MEAL_PERIOD,
	        APPROVAL_NUMBER,
	        QUEUE_ENTRY_DATE,
	        QUEUE_ENTRY_TIME,
	        QUEUE_NUMBER,
	        QUEUE_SEQUENCE_NUMBER,
			FREQUENT_GUEST_NUMBER,
            GUARANTEE_CODE,
			GUARANTEE_COMMENT,
			COMPANY_ID,
			COMPANY_NAME,
			COMPANY_ADDR_1,
			COMPANY_ADDR_2,
			COMPANY_CITY,
			COMPANY_STATE,
			COMPANY_ZIP,
			COMPANY_PHONE,
			COMPANY_FAX,
			COMPANY_CONTACT,
			SECOND_RATE,
			SECOND_RATE_DATE,
			SEND_CONFIRMATION,
			COMMENT_1,
			COMMENT_2,
			COMMENT_3,
			IATA_NUMBER,
			SERVER_ID,
			CHECK_NUMBER,
			URGENT,
			DFID_247,
			DFID_248,
			SUITE,
			ARRIVALS,
			STAYERS,
			OUT_OF_ORDER,
			DEPARTURES,
			HOUSE_USE,
			COMP_ROOM_RES,
			COMP_ROOM_IN_HOUSE,
			GROUP_GUARANTEE,
			PROFILE_TYPE,
			PROFILE_NUMBER,
			CURRENCY_CODE,
			MEMBERSHIP_NUM,
			BONUS_CODE,
			NUM_GUESTS,
			SENDER,
			RECEIVER,
			PROGRAM,
			SUMMARY_AMOUNT,
			REFERENCE_NUMBER,
			DEPOSIT_POLICY,
			CANCELLATION_POLICY,
			PROMOTION_CODE,
			GDS_MAJOR,
			GDS_MINOR,
			ADDRESS_TYPE,
			LAST_UPDATE,
			GUEST_TYPE,
			AGE,
			ARRIVAL_TIME,
			NUM_NIGHTS,
			START_DATE,
			ROOM_BLOCK_CODE,
			RATE_BASIS,
			SERVICE_CODE,
			PRICING_CLASS,
			END_DATE,
			NUM_UNITS,
			CHARGE_NUMBER,
			TAX_1,
			DISCOUNT_1,
			CHARGE_1,
			SERVICE_CHARGE_1,
			SEL_ITEM_DESC_1,
			SEL_ITEM_NUM_1,
			TENDER_KEY_NUM,
			TIP_AMOUNT,
			SPLIT_INDICATOR,
			OCCUPIED_ROOMS,
			UNOCCUPIED_ROOMS,
			OUT_OF_ORDER_ROOMS,
			TOTAL_TRANS,
			TOTAL_DEBITS,
			TOTAL_CREDITS,
			TOTAL_DEBIT_AMOUNT,
			TOTAL_CREDIT_AMOUNT,
			GUEST_PIN,
			MOVIE_ACCESS,
			BILLING_ACCESS,
			GAME_ACCESS,
			MAID_STATUS,
			DND_STATUS,
			POS_ID,
			ACCOUNT_TYPE,
			PMS_ID,
			CHILD_COVERS,
			PAYMENT_TYPE,
			RESERVATION_ID,
			RFID_ID,
			CHECK_TOTAL,
			GROUP_NAME,
			REVENUE_CENTER,
			MUSIC_PREFERENCE,
			CARD_SERIAL_NUMBER,
			EXCLUDED_DMMS,
			RFID_OPTION,
			WAKEUP_COUNT,
			GUEST_SEARCH_DATA,
			GUEST_SEARCH_DATA_TYPE,
			EMAIL_ADDRESS,
			NUMBER_OF_ADULTS,
			NUMBER_OF_CHILDREN,
			BUILDING_CODE,
			WING_CODE,
			HTTP_VERB,
			HTTP_PATH,
			HTTP_VERSION,
			HTTP_HEADERS,
			HTTP_MESSAGE_BODY,
			REQUEST_ID,
			HTTP_STATUS_CODE,
			HTTP_STATUS_TEXT,
			NUMBER_OF_VEHICLES,
			DEST_PROPERTY_CODE,
			TRAINING_METHOD,
			REQ_LOCK_IDS,
			LOCK_ID,
			LOCK_TYPE,
			LOCK_NAME,
			KEY_GUEST_ID,
			KEY_GUEST_PIN,
            NEW_LOCK_ID
        }
		#endregion  // UHLL DFIDs

		#region UHLL Header Sizes Enum

		private enum UHLLHEADER
		{
			UHLL_MSG_HEADER_LEN					= 15,

			UHLL_MSG_HEADER_TYPE_START			=  0,
			UHLL_MSG_HEADER_TYPE_LEN			=  2,

			UHLL_MSG_HEADER_DMM_START			=  2,
			UHLL_MSG_HEADER_DMM_LEN				=  3,

			UHLL_MSG_HEADER_SECONDARY_TYPE_START=  5,
			UHLL_MSG_HEADER_SECONDARY_TYPE_LEN	=  2,

			UHLL_MSG_HEADER_TRANS_ID_START		=  7,
			UHLL_MSG_HEADER_TRANS_ID_LEN		=  4,

			UHLL_MSG_HEADER_SEQ_NUM_START		= 11,
			UHLL_MSG_HEADER_SEQ_NUM_LEN			=  4
		}

		#endregion  // UHLL Header Sizes Enum
		
		#region UHLL Reserved Message Number Enum

		private enum UHLLReservedMessageNumber
		{
			UHLL_MSG_RESERVED_1000	= 10,
			UHLL_MSG_RESERVED_1100	= 11,
			UHLL_MSG_RESERVED_1200	= 12
		}

		#endregion  // UHLL Reserved Message Number Enum

		#region UHLL Triplet Sizes

		private enum UHLLTRIPLET
		{
			UHLL_MSG_TRIPLET_DFID_LEN		= 3,
			UHLL_MSG_TRIPLET_DATA_LENGTH_LEN= 3
		}

		#endregion // UHLL Triplet Sizes

		#region Class Member Variables

		private byte[] m_theMessage;

		private Dictionary <int, int> m_theTripletMap;

        bool bExpectsACKResponse;
		
		#endregion  // Class Member Variables

		public bool ExpectsACKResponse 
		{
			get{return bExpectsACKResponse;} 
			set{bExpectsACKResponse = value;} 
		}


		/// <summary>
		/// Parses an ASCII string as a complete message. It throws InvalidUHLLMessageException from
		/// GetMessageType when the header is shorter than 15 bytes or the type is non-numeric.
		/// </summary>
		public UHLLMessage(string theMessage)
		{
			m_theTripletMap = new Dictionary<int,int>();
			
			m_theMessage = Encoding.ASCII.GetBytes(theMessage);

			CreateTripletMap();
			DetermineNeedForResponse();
		}


		/// <summary>
		/// Wraps the caller's array without copying it, so later setters and AddTriplet act on this
		/// same buffer until a resize replaces it. It throws like the string constructor on a bad
		/// header.
		/// </summary>
		public UHLLMessage(byte[] theMessage)
		{
			m_theTripletMap = new Dictionary<int,int>();
			
			m_theMessage = theMessage;

			CreateTripletMap();
			DetermineNeedForResponse();
		}


		/// <summary>
		/// Starts with a 15-byte header of zero bytes and no triplets. The setters must fill the
		/// header before it holds readable digits.
		/// </summary>
		public UHLLMessage()
		{
			m_theTripletMap = new Dictionary<int,int>();

			m_theMessage = new byte[15];

			ExpectsACKResponse = false;
		}


		/// <summary>
		/// Rebuilds the DFID-to-offset map by walking triplets from the end of the header. Each
		/// offset points at the DFID digits, not at the data. Walking stops silently at the first
		/// non-numeric DFID or length, or when fewer than 6 bytes remain. For example, header plus
		/// "012005Smith" maps DFID 12 to offset 15, and the next triplet is sought at 15+3+3+5 =
		/// 26.
		/// </summary>
		private void CreateTripletMap()
		{
			int nDFID = 0;
			int nDFIDDataLength = 0;
			int nDFIDOffset = 0;

			// clear out any previous entries in the map
			m_theTripletMap.Clear();

			// set offset to end of header
			nDFIDOffset = (int)UHLLHEADER.UHLL_MSG_HEADER_LEN;

            if (m_theMessage.Length > nDFIDOffset)
            {
			    // The offset is only reset to 0 when the end is reached, so 0 serves as the loop
			    // exit. A parse failure leaves the loop by break instead.
			    while (0 < nDFIDOffset)
			    {
				    // make sure message is at least large enough for another triplet
				    if (m_theMessage.Length >= (nDFIDOffset + (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DFID_LEN + (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DATA_LENGTH_LEN))
				    {
					    // get current DFID and put in triplet map along w/ offset
					    if (!int.TryParse(
                                Encoding.ASCII.GetString(m_theMessage, nDFIDOffset, (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DFID_LEN), out nDFID))
						    break;
					    // When a DFID repeats, only its first occurrence is kept. Later copies are
					    // skipped over but cannot be looked up.
					    if (!m_theTripletMap.ContainsKey(nDFID))
						    m_theTripletMap.Add(nDFID, nDFIDOffset);
					
					    // increment offset past DFID
					    nDFIDOffset += (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DFID_LEN;

					    // get data length for current DFID
					    if (!int.TryParse(
                                Encoding.ASCII.GetString(m_theMessage, nDFIDOffset, (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DATA_LENGTH_LEN), out nDFIDDataLength) ||
                            nDFIDDataLength < 0)
						    break;
					
					    // increment offset past data and look for next DFID
					    nDFIDOffset = nDFIDOffset + (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DATA_LENGTH_LEN + nDFIDDataLength;
				    }
				    else
				    {
					    // end of message reached
					    nDFIDOffset = 0;
				    }
			    }
            }
		}


        /// <summary>
        /// Returns the 3-character destination device number, or an empty string when the buffer is
        /// shorter than a header.
        /// </summary>
        public string GetDMM()
        {
            string theDMM;

            if (m_theMessage.Length >= (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
            {
                theDMM = Encoding.ASCII.GetString(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_DMM_START, (int)UHLLHEADER.UHLL_MSG_HEADER_DMM_LEN);
            }
            else
            {
                theDMM = "";
            }

            return theDMM;
        }


		/// <summary>
		/// Returns the two-digit type, combined with the secondary type for groups 10, 11 and 12.
		/// For example, "11" with secondary "05" gives 1105, and "00" gives 0 no matter what the
		/// secondary field holds. It throws on a short header or non-numeric digits, unlike the
		/// other getters, which return 0.
		/// </summary>
		public int GetMessageType()
		{
			int nMsgType = 0;
			int nSecondaryType = 0;

			if (m_theMessage.Length >= (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
			{
				if (int.TryParse(
					Encoding.ASCII.GetString(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_TYPE_START, (int)UHLLHEADER.UHLL_MSG_HEADER_TYPE_LEN), out nMsgType))
				{
					// 10xx, 11xx, 1200 message types require combination of type and secondary type
					if ((nMsgType == (int)UHLLReservedMessageNumber.UHLL_MSG_RESERVED_1000) ||
						(nMsgType == (int)UHLLReservedMessageNumber.UHLL_MSG_RESERVED_1100) ||
						(nMsgType == (int)UHLLReservedMessageNumber.UHLL_MSG_RESERVED_1200))
					{
						if (int.TryParse(
							Encoding.ASCII.GetString(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_SECONDARY_TYPE_START, (int)UHLLHEADER.UHLL_MSG_HEADER_SECONDARY_TYPE_LEN), out nSecondaryType))
						{
							nMsgType	= (nMsgType * 100) + nSecondaryType;
						}
						else
							throw new InvalidUHLLMessageException("Non-numeric Secondary Message Type in message header");
					}
				}
				else
					throw new InvalidUHLLMessageException("Non-numeric Message Type in message header");
			}
			else
				throw new InvalidUHLLMessageException("Message not large enough to contain a complete message header");

			return nMsgType;
		}


		/// <summary>
		/// Returns 0 both for a short buffer and for non-numeric digits, so 0 cannot be told apart
		/// from a real transaction ID of 0000.
		/// </summary>
		public int GetTransID()
		{
			int nTransID = 0;

			if (m_theMessage.Length >= (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
			{
				int.TryParse(
					Encoding.ASCII.GetString(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_TRANS_ID_START, (int)UHLLHEADER.UHLL_MSG_HEADER_TRANS_ID_LEN), out nTransID);
            }

			return nTransID;
		}


		/// <summary>
		/// Returns 0 on a short buffer or non-numeric digits, the same as GetTransID.
		/// </summary>
		public int GetSequenceNum()
		{
			int nSeqNum = 0;

			if (m_theMessage.Length >= (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
			{
				int.TryParse(
					Encoding.ASCII.GetString(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_SEQ_NUM_START, (int)UHLLHEADER.UHLL_MSG_HEADER_SEQ_NUM_LEN), out nSeqNum);
			}

			return nSeqNum;
		}


        /// <summary>
        /// Copies the data of the first triplet with this DFID into theData. It returns false if
        /// the DFID is not mapped or the stored length does not fit the buffer, and theData is left
        /// untouched in that case.
        /// </summary>
        public bool GetTriplet(int nDFID, ref string theData)
        {
            bool bRtn = false;
            int offset=0;
            int triplet_len = 0;

            if(m_theTripletMap.TryGetValue(nDFID, out offset))
            {
                if (m_theMessage.Length >= offset)
                {
                    if(int.TryParse(
                        Encoding.ASCII.GetString(
                            m_theMessage, (offset + 
                            (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DFID_LEN), 
                            (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DATA_LENGTH_LEN), out triplet_len))
                    {
                        // Steps past the DFID and length fields so the offset points at the data
                        // itself.
                        offset = offset + (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DFID_LEN +
                            (int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DATA_LENGTH_LEN;

                        if(triplet_len >= 0 && m_theMessage.Length >= (offset + triplet_len))
                        {
                            theData = Encoding.ASCII.GetString(m_theMessage, offset, triplet_len);
                            bRtn = true;
                        }
                        else
                            bRtn = false;
                    }
                    else
                        bRtn = false;
                }
                else
                    bRtn = false;
            }

            return bRtn;
        }


		/// <summary>
		/// Also sets ExpectsACKResponse: false for 45 and 46, true for everything else, including
		/// values outside the range below. Values outside 0..1299 leave the header type bytes
		/// unchanged.
		/// </summary>
		public void SetMessageType(int nMsgType)
		{
			int nMsgGroup	= 0;
			int nMsgId		= 0;

			// 45 & 46 are ACK & NAK MSGs with special requirements
			if ((45 == nMsgType) ||
				(46 == nMsgType))
			{
				ExpectsACKResponse = false;
			}
			else
			{
				ExpectsACKResponse = true;
			}


			//
			// array must be at least the minimum size to contain the header
			//
			if (m_theMessage.Length < (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
				Array.Resize(ref m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_LEN);


			// common usages are 00xx, 10xx, 11xx, 1200
			if ((0 <= nMsgType) && (1299 >= nMsgType))
			{
				//
				// IMPORTANT: Message Type is a two digit string in the format
				//
				//		"xy"
				//
				//		where x contains the high order byte of the message ID
				//			  y contains the low  order byte of the message ID
				//			  (00 is the low order byte of the message ID for S & P type messages)
				//

				// dissect message type into high and low order bytes and insert
				// into message
				if (0 <= nMsgType && 100 >= nMsgType)
				{
					// Values 0..100 are written as the main type with secondary "00". For example,
					// 45 becomes "00" "45" in neither case; it becomes type "45", secondary "00".
					// The boundary value 100 therefore becomes "100", which takes three characters
					// and overruns into the DMM field.
					nMsgGroup		= nMsgType;
				}
				else
				{
					// For example, 1105 splits into group "11" and secondary "05".
					nMsgGroup		= nMsgType / 100;
					nMsgId			= nMsgType % 100;
				}

				// setup message type
				string theMsgType = nMsgGroup.ToString("00");

				// move formatted text into place
				Encoding.ASCII.GetBytes(theMsgType).CopyTo(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_TYPE_START);


				// setup secondary message type
				theMsgType = nMsgId.ToString("00");

				// move formatted text into place
				Encoding.ASCII.GetBytes(theMsgType).CopyTo(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_SECONDARY_TYPE_START);
			}
		}


        /// <summary>
        /// Writes the DMM only when it is exactly 3 digits. Any other value is ignored without an
        /// error.
        /// </summary>
        public void SetDMM(string theDMM)
        {
			//
			// array must be at least the minimum size to contain the header
			//
			if (m_theMessage.Length < (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
				Array.Resize(ref m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_LEN);

            if (theDMM.Length == (int)UHLLHEADER.UHLL_MSG_HEADER_DMM_LEN &&
				Char.IsDigit(theDMM,0) && Char.IsDigit(theDMM,1) && Char.IsDigit(theDMM,2))
			{
				// move formatted text into place
				Encoding.ASCII.GetBytes(theDMM).CopyTo(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_DMM_START);
			}
        }


		/// <summary>
		/// Only values that format to exactly 4 digits are written; a negative value or one above
		/// 9999 is ignored, so it cannot reach into the sequence number field.
		/// </summary>
		public void SetTransID(int nTransID)
		{
			//
			// array must be at least the minimum size to contain the header
			//
			if (m_theMessage.Length < (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
				Array.Resize(ref m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_LEN);

			string theTransID = nTransID.ToString("0000");

			// only insert digits into message
			if (theTransID.Length == (int)UHLLHEADER.UHLL_MSG_HEADER_TRANS_ID_LEN &&
				Char.IsDigit(theTransID,0) &&
				Char.IsDigit(theTransID,1) &&
				Char.IsDigit(theTransID,2) &&
				Char.IsDigit(theTransID,3))
			{
				// move formatted text into place
				Encoding.ASCII.GetBytes(theTransID).CopyTo(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_TRANS_ID_START);
			}
		}


		/// <summary>
		/// Same format and checks as SetTransID, so a value above 9999 cannot run past the header.
		/// </summary>
		public void SetSequenceNum(int nSeqNum)
		{
			//
			// array must be at least the minimum size to contain the header
			//
			if (m_theMessage.Length < (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
				Array.Resize(ref m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_LEN);

			string theSeqNum = nSeqNum.ToString("0000");

			// only insert digits into message
			if (theSeqNum.Length == (int)UHLLHEADER.UHLL_MSG_HEADER_SEQ_NUM_LEN &&
				Char.IsDigit(theSeqNum,0) &&
				Char.IsDigit(theSeqNum,1) &&
				Char.IsDigit(theSeqNum,2) &&
				Char.IsDigit(theSeqNum,3))
			{
				// move formatted text into place
				Encoding.ASCII.GetBytes(theSeqNum).CopyTo(m_theMessage, (int)UHLLHEADER.UHLL_MSG_HEADER_SEQ_NUM_START);
			}
		}


		/// <summary>
		/// Appends a DFID/length/data triplet to the end of the buffer and records its offset.
		/// DFIDs outside 1..999, DFIDs already present and data of 1000 or more characters are
		/// skipped. Returns true only when the triplet was appended.
		/// </summary>
		public bool AddTriplet(int nDFID, string theData)
		{
			bool bRtnVal = false;
			int tripletOffset = 0;
			int newSize = 0;
			int nDFIDDataLength = 0;

			// validate DFID before appending
			if ((0 < nDFID) && (999 >= nDFID) && (theData.Length < 1000))
			{
				if(!m_theTripletMap.TryGetValue(nDFID, out tripletOffset))
				{
					// adding triplet, mark current end of message for location of new triplet
					tripletOffset = m_theMessage.Length;

					// setup new tripplet sizes
					nDFIDDataLength = theData.Length;
					// The length field holds 3 digits, so the data must stay under 1000 characters
					// to be read back correctly. Non-ASCII characters encode as '?', which keeps
					// the byte count equal to theData.Length.
					newSize		= m_theMessage.Length +
								(int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DFID_LEN +
								(int)UHLLTRIPLET.UHLL_MSG_TRIPLET_DATA_LENGTH_LEN +
								theData.Length;

					// expand array for added tripplet
					Array.Resize(ref m_theMessage, newSize);

					//create a buffer to hold the formatted triplet
                    string theTriplet = nDFID.ToString("000") + theData.Length.ToString("000") + theData;

					// move formatted triplet into place in message
					Encoding.ASCII.GetBytes(theTriplet).CopyTo(m_theMessage, tripletOffset);

					// update triplet map with new triplet
					m_theTripletMap.Add(nDFID, tripletOffset);
					bRtnVal = true;
				}
				else
					bRtnVal = false;
			}
			else
				bRtnVal = false;

			return bRtnVal;
		}


		// ***** OUTPUT CONVERSION FUNCTIONS *****

		public byte [] GetMessageBuffer()
		{
			return m_theMessage;
		}


		/// <summary>
		/// Decodes the whole buffer as ASCII, header included.
		/// </summary>
		public void GetMessageBuffer(ref string theMsg)
		{
			theMsg = Encoding.ASCII.GetString(m_theMessage);
		}


		// ***** PRIVATE CLASS FUNCTIONS *****

		private void DetermineNeedForResponse()
		{
			int nMsgType = GetMessageType();

			// 45 & 46 are ACK & NAK MSGs with special requirements
			if ((45 == nMsgType) ||
                (46 == nMsgType))
			{
				ExpectsACKResponse = false;
			}
			else
			{
				ExpectsACKResponse = true;
			}
		}


        /// <summary>
        /// Returns a copy of the first 15 bytes, or an empty array when the buffer is shorter than
        /// a header.
        /// </summary>
        public byte[] GetMessageHeaderData()
        {
            byte [] theHeaderData = new byte[(int)UHLLHEADER.UHLL_MSG_HEADER_LEN];

            if (m_theMessage.Length >= (int)UHLLHEADER.UHLL_MSG_HEADER_LEN)
            {
                Array.Copy(m_theMessage, 0, theHeaderData, 0, (int)UHLLHEADER.UHLL_MSG_HEADER_LEN);
            }
            else
            {
                theHeaderData = new byte[0];
            }

            return theHeaderData;
        }
	}
}
