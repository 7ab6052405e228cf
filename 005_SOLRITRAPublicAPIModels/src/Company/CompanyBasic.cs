/*
 * Extends CompanyLite into a company record with registration numbers, address, contact, credit,
 * income, booking defaults and five user-defined fields. The parameterless constructor leaves
 * everything at default, while the long constructor passes id and name to CompanyLite and copies
 * the rest into properties. That constructor's argument order doesn't follow the property order,
 * and CompanyFull calls it by position, so any change to its parameter list must be matched there.
 */
using SOLRITRA.PublicAPIModels.Common;

namespace SOLRITRA.PublicAPIModels.Company
{
    public class CompanyBasic : CompanyLite
    {
        /// <summary>
        /// abn and acn are stored as strings exactly as passed, with no format check.
        /// </summary>
        public string abn { get; set; }
        public string acn { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        /// <summary>
        /// averageIncome and totalIncome are set only by the constructor's third-from-last and
        /// second-from-last arguments or by direct assignment.
        /// </summary>
        public decimal averageIncome { get; set; }
        public string city { get; set; }
        public int competitorMasterId { get; set; }
        public string billingNote { get; set; }
        /// <summary>
        /// Both the booking source text and its id are stored, and nothing here keeps them in step,
        /// so callers must set both; the same holds for cityMaster and reservationType.
        /// </summary>
        public string bookingSource { get; set; }
        public int bookingSourceId { get; set; }
        public string cityMaster { get; set; }
        public int cityMasterId { get; set; }
        public string code { get; set; }
        public string contact { get; set; }
        public string contactPosition { get; set; }
        public string country { get; set; }
        public int countryId { get; set; }
        /// <summary>
        /// creditHold and creditLimit are stored as given, and nothing here ties them together or
        /// limits the decimal's range.
        /// </summary>
        public bool creditHold { get; set; }
        public decimal creditLimit { get; set; }
        public string email { get; set; }
        public string fax { get; set; }
        public string given { get; set; }
        public string surname { get; set; }
        public bool hideRateFromCorrespondence { get; set; }
        /// <summary>
        /// inActiveReason is stored apart from inActive, so a reason can be present on an active
        /// company.
        /// </summary>
        public bool inActive { get; set; }
        public string inActiveReason { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// parentId and competitorMasterId are plain ints and read 0 when unset.
        /// </summary>
        public int parentId { get; set; }
        public decimal totalIncome { get; set; }
        public string phone { get; set; }
        public string postCode { get; set; }
        public string reservationType { get; set; }
        public int reservationTypeId { get; set; }
        public bool sendARToHeadOffice { get; set; }
        public string userDefined1 { get; set; }
        public string userDefined2 { get; set; }
        public string userDefined3 { get; set; }
        public string userDefined4 { get; set; }
        public string userDefined5 { get; set; }
        public string state { get; set; }
        public string tradingAs { get; set; }
        public string webAddress { get; set; }
        

        /// <summary>
        /// Leaves every property at its default: null strings, zero numbers and false flags.
        /// </summary>
        public CompanyBasic ()
        {
        }

        /// <summary>
        /// Takes 42 arguments; nId and sName go to CompanyLite and the rest are copied one by one.
        /// countryId, given and surname have no parameter here and keep their defaults.
        /// </summary>
        public CompanyBasic(int nId,
                                 string sName,
                                 string sABN,
                                 string sACN,
                                 string sAddr1,
                                 string sAddr2,
                                 string sAddr3,
                                 string sAddr4,
                                 string sBillingNote,
                                 string sBookingSource,
                                 int nBookingSourceId,
                                 string sCityMaster,
                                 int nCityMasterId,
                                 string sCode,
                                 string sContact,
                                 string sContactPosition,
                                 string sCountry,
                                 bool bCreditHold,
                                 decimal cCreditLimit,
                                 string sEmail,
                                 string sFax,
                                 bool bHideRateFromCorrespondence,
                                 bool bInActive,
                                 string sInActiveReason,
                                 string sNotes,
                                 string sPhone,
                                 string sPostCode,
                                 string sResType,
                                 int nResTypeId,
                                 bool bSendARToHeadOffice,
                                 string sSpare1,
                                 string sSpare2,
                                 string sSpare3,
                                 string sSpare4,
                                 string sSpare5,
                                 string sState,
                                 string sTradingAs,
                                 string sWebAddress,
                                 decimal dAverageIncome,
                                 int nParentid,
                                 decimal dTotalIncome,
                                 int nCompetitorMasterId) : base (nId, sName)
        {
            abn = sABN;
            acn = sACN;
            // The address arguments aren't copied in order: sAddr1 goes to address1, sAddr2 to
            // city, sAddr3 to address2 and sAddr4 to address3. Passing "A", "B", "C", "D" gives
            // address1 A, city B, address2 C and address3 D.
            address1 = sAddr1;
            address2 = sAddr3;
            address3 = sAddr4;
            averageIncome = dAverageIncome;
            city = sAddr2;
            billingNote = sBillingNote;
            bookingSource = sBookingSource;
            bookingSourceId = nBookingSourceId;
            cityMaster = sCityMaster;
            cityMasterId = nCityMasterId;
            code = sCode;
            competitorMasterId = nCompetitorMasterId;
            contact = sContact;
            contactPosition = sContactPosition;
            country = sCountry;
            creditHold = bCreditHold;
            creditLimit = cCreditLimit;
            email = sEmail;
            fax = sFax;
            hideRateFromCorrespondence = bHideRateFromCorrespondence;
            inActive = bInActive;
            inActiveReason = sInActiveReason;
            notes = sNotes;
            phone = sPhone;
            postCode = sPostCode;
            // nParentid and dTotalIncome come after sWebAddress in the argument list, even though
            // their properties are declared earlier.
            parentId = nParentid;
            totalIncome = dTotalIncome;
            reservationType = sResType;
            reservationTypeId = nResTypeId;
            sendARToHeadOffice = bSendARToHeadOffice;
            // sSpare1 to sSpare5 feed userDefined1 to userDefined5 in the same order.
            userDefined1 = sSpare1;
            userDefined2 = sSpare2;
            userDefined3 = sSpare3;
            userDefined4 = sSpare4;
            userDefined5 = sSpare5;
            state = sState;
            tradingAs = sTradingAs;
            webAddress = sWebAddress;
        }
    }
}
