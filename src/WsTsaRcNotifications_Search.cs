/*
 * Builds the text of an Exec statement that runs a search stored procedure over notification
 * records, filtering by ranges and by text prefixes. A caller sets search values on an instance,
 * may point SysDataSP at another procedure, and then calls Search. Search reads the current user
 * entry and session id through Utils and adds one named parameter for each search value that is
 * not null. Numeric and date filters are sent as a BetweenStart/BetweenEnd pair, while text
 * filters are sent as a single Start parameter. The statement is only assembled here; running it
 * is left to whoever calls Search.
 */
using System.Globalization;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    /// Sys Data Stored Proc
    /// [ws_TsaRcNotifications_Search]

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsTsaRcNotifications_Search
    {
        /// <summary>
        /// Leaves all _Sch fields at their null defaults; nothing reads the session or builds SQL
        /// until Search is called.
        /// </summary>
        public WsTsaRcNotifications_Search()
        {
        }

        /// Stored proc to use when getting/setting the data source
        private string _spName_ = "[ws_TsaRcNotifications_Search]";
        /// <summary>
        /// Name of the procedure written right after Exec. The class-level Bind attribute excludes
        /// it from MVC model binding, so a posted form value is not bound to it.
        /// </summary>
        public string SysDataSP
        {
            // Private, so code outside this class cannot read the procedure name back; Search is
            // the reader.
            private get
            {
                return _spName_;
            }
            // The value is pasted into the statement exactly as given, so it must carry any
            // brackets the name needs, as the default [ws_TsaRcNotifications_Search] does.
            set
            {
                // Nothing checks the value; a null or empty name leaves Exec followed directly by
                // the parameter list, since string concatenation treats null as empty.
                _spName_ = value;
            }
        }

        /// Gets an Sql Statement that executes the stored proc with the current user and session.
        /// This function includes all parameters that have a value.
        public string Search()
        {
            // The user and session parameters always come first, so each later filter can begin
            // with a comma without checking whether it is the first one. Each filter is added only
            // when its value is not null; with none set, the result is just Exec, the procedure
            // name and those two parameters. Every parameter is named, so the procedure does not
            // depend on their order. For example, EntryID_1 = 5 with EntryID_2 null adds only
            // ,@pEntryID_BetweenStart= followed by Utils.valNull("5", true), and the end of the
            // range is left out.
            string Sql =
                "Exec " + SysDataSP +
                " @pUserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ",@pSessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                (EntryID_1 == null ? "" : ",@pEntryID_BetweenStart=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@pEntryID_BetweenEnd=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (WsTsaRcRequestFK_1 == null ? "" : ",@pWsTsaRcRequestFK_BetweenStart=" + Utils.valNull(WsTsaRcRequestFK_1.ToString(), true)) +
                (WsTsaRcRequestFK_2 == null ? "" : ",@pWsTsaRcRequestFK_BetweenEnd=" + Utils.valNull(WsTsaRcRequestFK_2.ToString(), true)) +
                (Amount_1 == null ? "" : ",@pAmount_BetweenStart=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Amount_2 == null ? "" : ",@pAmount_BetweenEnd=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (BankBranchCode_1 == null ? "" : ",@pBankBranchCode_Start=" + Utils.valNull(BankBranchCode_1, false)) +
                (BankCode_1 == null ? "" : ",@pBankCode_Start=" + Utils.valNull(BankCode_1, false)) +
                (BatchId_1 == null ? "" : ",@pBatchId_Start=" + Utils.valNull(BatchId_1, false)) +
                (CollectionDate_1 == null ? "" : ",@pCollectionDate_BetweenStart=" + Utils.valNull(Utils.ToDateString(CollectionDate_1))) +
                (CollectionDate_2 == null ? "" : ",@pCollectionDate_BetweenEnd=" + Utils.valNull(Utils.ToDateString(CollectionDate_2))) +
                (FeedType_1 == null ? "" : ",@pFeedType_Start=" + Utils.valNull(FeedType_1, false)) +
                (MdaCode_1 == null ? "" : ",@pMdaCode_Start=" + Utils.valNull(MdaCode_1, false)) +
                (PayerFK_1 == null ? "" : ",@pPayerFK_BetweenStart=" + Utils.valNull(PayerFK_1.ToString(), true)) +
                (PayerFK_2 == null ? "" : ",@pPayerFK_BetweenEnd=" + Utils.valNull(PayerFK_2.ToString(), true)) +
                (PayerEmailAddress_1 == null ? "" : ",@pPayerEmailAddress_Start=" + Utils.valNull(PayerEmailAddress_1, false)) +
                (PayerFullName_1 == null ? "" : ",@pPayerFullName_Start=" + Utils.valNull(PayerFullName_1, false)) +
                (PayerPhoneNumber_1 == null ? "" : ",@pPayerPhoneNumber_Start=" + Utils.valNull(PayerPhoneNumber_1, false)) +
                (PaymentChannelCode_1 == null ? "" : ",@pPaymentChannelCode_Start=" + Utils.valNull(PaymentChannelCode_1, false)) +
                (PaymentCurrency_1 == null ? "" : ",@pPaymentCurrency_Start=" + Utils.valNull(PaymentCurrency_1, false)) +
                (RequestId_1 == null ? "" : ",@pRequestId_Start=" + Utils.valNull(RequestId_1, false)) +
                (CollectionCode_1 == null ? "" : ",@pCollectionCode_Start=" + Utils.valNull(CollectionCode_1, false)) +
                (GifmisGrrCode_1 == null ? "" : ",@pGifmisGrrCode_Start=" + Utils.valNull(GifmisGrrCode_1, false)) +
                (Narration_1 == null ? "" : ",@pNarration_Start=" + Utils.valNull(Narration_1, false)) +
                (Tin_1 == null ? "" : ",@pTin_Start=" + Utils.valNull(Tin_1, false)) +
                (Bvn_1 == null ? "" : ",@pBvn_BetweenStart=" + Utils.valNull(Bvn_1.ToString(), true)) +
                (Bvn_2 == null ? "" : ",@pBvn_BetweenEnd=" + Utils.valNull(Bvn_2.ToString(), true)) +
                (Fee_1 == null ? "" : ",@pFee_BetweenStart=" + Utils.valNull(Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Fee_2 == null ? "" : ",@pFee_BetweenEnd=" + Utils.valNull(Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PsspCode_1 == null ? "" : ",@pPsspCode_Start=" + Utils.valNull(PsspCode_1, false)) +
                (SessionId_1 == null ? "" : ",@pSessionId_Start=" + Utils.valNull(SessionId_1, false)) +
                (ResponseCode_1 == null ? "" : ",@pResponseCode_Start=" + Utils.valNull(ResponseCode_1, false)) +
                (ResponseDesp_1 == null ? "" : ",@pResponseDesp_Start=" + Utils.valNull(ResponseDesp_1, false)) +
                (BeneficiaryFK_1 == null ? "" : ",@pBeneficiaryFK_BetweenStart=" + Utils.valNull(BeneficiaryFK_1.ToString(), true)) +
                (BeneficiaryFK_2 == null ? "" : ",@pBeneficiaryFK_BetweenEnd=" + Utils.valNull(BeneficiaryFK_2.ToString(), true)) +
                (MdaBillRef_1 == null ? "" : ",@pMdaBillRef_Start=" + Utils.valNull(MdaBillRef_1, false)) +
                (BeneficiaryEmailAddress_1 == null ? "" : ",@pBeneficiaryEmailAddress_Start=" + Utils.valNull(BeneficiaryEmailAddress_1, false)) +
                (BeneficiaryFullName_1 == null ? "" : ",@pBeneficiaryFullName_Start=" + Utils.valNull(BeneficiaryFullName_1, false)) +
                (BeneficiaryPhoneNumber_1 == null ? "" : ",@pBeneficiaryPhoneNumber_Start=" + Utils.valNull(BeneficiaryPhoneNumber_1, false)) +
                (MdaRecipientFK_1 == null ? "" : ",@pMdaRecipientFK_BetweenStart=" + Utils.valNull(MdaRecipientFK_1.ToString(), true)) +
                (MdaRecipientFK_2 == null ? "" : ",@pMdaRecipientFK_BetweenEnd=" + Utils.valNull(MdaRecipientFK_2.ToString(), true)) +
                "";
            // Only the text is returned. Calling Search again rebuilds it from the current values
            // and the current session, so a stored copy does not pick up later changes.
            return Sql;
        }

        // Searches

        // EntryID SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchEntryID_1_;
        /// <summary>
        /// The two ends of a Between pair are sent independently. Setting only one end adds only
        /// that parameter, and the other is left out of the Exec text.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchEntryID_2_;

        // WsTsaRcRequestFK SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchWsTsaRcRequestFK_1_;
        /// <summary>
        /// Key ranges like this one reach Utils.valNull as the int's ToString(), with true as its
        /// second argument, so 42 is passed in as "42".
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchWsTsaRcRequestFK_2_;

        // Amount SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _SchAmount_1_;
        /// <summary>
        /// Search formats the Amount and Fee ends with CultureInfo.InvariantCulture, so 1234.5 is
        /// written as 1234.5 even under a culture whose decimal separator is a comma. Under such a
        /// culture it would otherwise become 1234,5 and split the comma-separated argument list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _SchAmount_2_;

        // BankBranchCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBankBranchCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBankBranchCode_2_;

        // BankCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBankCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBankCode_2_;

        // BatchId SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBatchId_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBatchId_2_;

        // CollectionDate SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _SchCollectionDate_1_;
        /// <summary>
        /// Dates first go through Utils.ToDateString and then through the one-argument
        /// Utils.valNull call. Numeric pairs instead pass true, and text filters pass false.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _SchCollectionDate_2_;

        // FeedType SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchFeedType_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchFeedType_2_;

        // MdaCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchMdaCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchMdaCode_2_;

        // PayerFK SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchPayerFK_1_;
        /// <summary>
        /// Every field here is marked DebuggerBrowsable Never, which hides it from debugger
        /// variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchPayerFK_2_;

        // PayerEmailAddress SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPayerEmailAddress_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPayerEmailAddress_2_;

        // PayerFullName SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPayerFullName_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPayerFullName_2_;

        // PayerPhoneNumber SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPayerPhoneNumber_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPayerPhoneNumber_2_;

        // PaymentChannelCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPaymentChannelCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPaymentChannelCode_2_;

        // PaymentCurrency SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPaymentCurrency_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPaymentCurrency_2_;

        // RequestId SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchRequestId_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchRequestId_2_;

        // CollectionCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchCollectionCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchCollectionCode_2_;

        // GifmisGrrCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchGifmisGrrCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchGifmisGrrCode_2_;

        // Narration SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchNarration_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchNarration_2_;

        // Tin SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchTin_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchTin_2_;

        // Bvn SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchBvn_1_;
        /// <summary>
        /// Bvn is held as int?, so each end of its range must fit in Int32, which has a maximum of
        /// 2,147,483,647.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchBvn_2_;

        // Fee SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _SchFee_1_;
        /// <summary>
        /// Fee follows the same invariant-culture formatting as Amount, so 10 is written as 10 and
        /// 0.75 as 0.75 regardless of the server culture.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _SchFee_2_;

        // PsspCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPsspCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchPsspCode_2_;

        // SessionId SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchSessionId_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchSessionId_2_;

        // ResponseCode SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchResponseCode_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchResponseCode_2_;

        // ResponseDesp SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchResponseDesp_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchResponseDesp_2_;

        // BeneficiaryFK SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchBeneficiaryFK_1_;
        /// <summary>
        /// Search sends both ends without comparing them, so a start greater than its end is passed
        /// through unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchBeneficiaryFK_2_;

        // MdaBillRef SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchMdaBillRef_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchMdaBillRef_2_;

        // BeneficiaryEmailAddress SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBeneficiaryEmailAddress_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBeneficiaryEmailAddress_2_;

        // BeneficiaryFullName SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBeneficiaryFullName_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBeneficiaryFullName_2_;

        // BeneficiaryPhoneNumber SearchType=StartsWith
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBeneficiaryPhoneNumber_1_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SchBeneficiaryPhoneNumber_2_;

        // MdaRecipientFK SearchType=Between
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchMdaRecipientFK_1_;
        /// <summary>
        /// This is the last pair read by Search. A new filter needs its own field pair here and a
        /// matching conditional term in Search's expression, placed before the closing empty
        /// string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SchMdaRecipientFK_2_;
    }



}
