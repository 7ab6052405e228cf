/*
 * Extends CompanyBasic with an account, a branch flag, audit dates and ids, visit statistics and
 * the competitor master name. The long constructor forwards the shared fields to CompanyBasic's
 * constructor, which applies its own address mapping, then sets only the fields this class adds.
 * createdById and modifiedById have no constructor parameter and keep 0 unless set afterward.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Company
{
    public class CompanyFull : CompanyBasic
    {
        public int accountId { get; set; }
        public bool branch { get; set; }
        /// <summary>
        /// The four DateTime fields aren't nullable, so a company with no recorded visit has
        /// lastVisit equal to DateTime.MinValue unless one is set.
        /// </summary>
        public DateTime createdDate { get; set; }
        public DateTime modifiedDate { get; set; }
        public DateTime lastVisit { get; set; }
        public int numberOfVisits { get; set; }
        public int createdById { get; set; }
        public int modifiedById { get; set; }
        /// <summary>
        /// competitorMaster is the text that goes with the inherited competitorMasterId, and both
        /// come from this class's constructor arguments CompetitorMasterId and CompetitorMaster.
        /// </summary>
        public string competitorMaster { get; set; }

        /// <summary>
        /// Leaves all fields, inherited ones included, at their defaults, since it chains to
        /// CompanyBasic's parameterless constructor.
        /// </summary>
        public CompanyFull()
        {
        }

        /// <summary>
        /// Takes 50 arguments in an order that differs from CompanyBasic's, and the base call below
        /// reorders them by position, so a new shared parameter must be placed correctly in both
        /// lists.
        /// </summary>
        public CompanyFull(int nId,
                                 string sName,
                                 string sABN,
                                 string sACN,
                                 int nAccountId,
                                 string sAddr1,
                                 string sAddr2,
                                 string sAddr3,
                                 string sAddr4,
                                 decimal cAvgIncome,
                                 string sBillingNote,
                                 string sBookingSource,
                                 int nBookingSourceId,
                                 bool bBranch,
                                 string sCityMaster,
                                 int nCityMasterId,
                                 string sCode,
                                 string sContact,
                                 string sContactPosition,
                                 string sCountry,
                                 bool bCreditHold,
                                 decimal cCreditLimit,
                                 DateTime dDateCreated,
                                 DateTime dDateModified,
                                 string sEmail,
                                 string sFax,
                                 bool bHideRateFromCorrespondence,
                                 bool bInActive,
                                 string sInActiveReason,
                                 DateTime dLastVisit,
                                 int nNoOfVisits,
                                 string sNotes,
                                 int nParentId,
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
                                 decimal cTotalIncome,
                                 string sTradingAs,
                                 string sWebAddress,
                                 int CompetitorMasterId,
                                 string CompetitorMaster,
                                 decimal cAverageIncome) : base (nId, sName, sABN, sACN, sAddr1, sAddr2, sAddr3, sAddr4, sBillingNote, sBookingSource, nBookingSourceId, sCityMaster, nCityMasterId, sCode, sContact, sContactPosition, sCountry, bCreditHold, cCreditLimit, sEmail, sFax, bHideRateFromCorrespondence, bInActive, sInActiveReason, sNotes, sPhone, sPostCode, sResType, nResTypeId, bSendARToHeadOffice, sSpare1, sSpare2, sSpare3, sSpare4, sSpare5, sState, sTradingAs, sWebAddress, cAverageIncome, nParentId, cTotalIncome, CompetitorMasterId)
        {
            // Sets seven of the nine fields this class declares; everything inherited was already
            // set by the base call.
            accountId = nAccountId;
            branch = bBranch;
            createdDate = dDateCreated;
            modifiedDate = dDateModified;
            lastVisit = dLastVisit;
            numberOfVisits = nNoOfVisits;
            competitorMaster = CompetitorMaster;
        }


    }
}
