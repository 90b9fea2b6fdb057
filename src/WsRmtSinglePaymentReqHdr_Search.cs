/*
 * Holds search criteria for single payment request header records and turns them into the text of
 * a T-SQL EXEC call to a stored procedure. MVC model binding fills the public properties from a
 * request, except SysDataSP, which the class-level Bind attribute excludes. The data annotation
 * attributes validate those values before Search() is called. Search() reads the bound values plus
 * two session values and returns the command string; running it is up to the caller.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtSinglePaymentReqHdr_Search
    {
        /// <summary>
        /// Procedure name that Search() places after [dbo]. unless a caller assigns SysDataSP;
        /// because binding excludes SysDataSP, request data cannot change it.
        /// </summary>
        private string _sysDataSP = "GetWsRmtSinglePaymentReqHdr";

        #region Properties
        /// <summary>
        /// For the numeric and date criteria, the _1 property is the start of a range and the
        /// matching _2 property its end, and each is sent as its own procedure parameter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        /// <summary>
        /// RegularExpressionAttribute treats a null value as valid, so leaving a numeric criterion
        /// empty passes validation and simply omits it from the search.
        /// </summary>
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsRmtGatewayFunctionsFK_1 { get; set; }
        /// <summary>
        /// String criteria are matched through their _1 property in Search(); MaxLength limits what
        /// a bound value may hold before validation fails.
        /// </summary>
        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_1 { get; set; }
        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public string MERCHANT_ID_1 { get; set; }
        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_1 { get; set; }
        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_1 { get; set; }
        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_1 { get; set; }
        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_1 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SenderFK_1 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IcePaymentFK_1 { get; set; }
        /// <summary>
        /// Shown and edited as day, three-letter month and four-digit year; ApplyFormatInEditMode
        /// makes input fields use the same pattern.
        /// </summary>
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateConfirmed_1 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CustomerMandateFK_1 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IppFundingAccountFK_1 { get; set; }

        /// <summary>
        /// GenericCompare is configured against EntryID_1 with GreaterThanOrEqual, pairing this end
        /// value with its start value under the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> WsRmtGatewayFunctionsFK_2 { get; set; }
        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_2 { get; set; }
        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public string MERCHANT_ID_2 { get; set; }
        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_2 { get; set; }
        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_2 { get; set; }
        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_2 { get; set; }
        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_2 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> SenderFK_2 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> IcePaymentFK_2 { get; set; }
        /// <summary>
        /// Same start/end pairing as the numeric ranges, set here to compare the two dates with
        /// GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateConfirmed_2 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CustomerMandateFK_2 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> IppFundingAccountFK_2 { get; set; }
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but only this class
        /// reads it, inside Search().
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion


        public string Search()
        {
            // The two session parameters are always written first, inside single quotes. Each
            // further parameter begins with its own comma, so any subset of criteria can follow in
            // the fixed order written here. Nullable numbers and dates are tested with HasValue
            // and strings with != null, which means an empty string is still sent while null is
            // left out. Numbers pass true as valNull's second argument and strings pass false;
            // dates go through ToDateString and the one-argument valNull.
            string top =
                    @" EXEC [dbo]." + SysDataSP + @"
                        @pSessionEntry='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                        ,@pSessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? ",@pEntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ",@pEntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (WsRmtGatewayFunctionsFK_1.HasValue ? ",@pWsRmtGatewayFunctionsFK1=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true) : "")
                + (WsRmtGatewayFunctionsFK_2.HasValue ? ",@pWsRmtGatewayFunctionsFK2=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true) : "")
                + (REQUEST_ID_1 != null ? ",@pREQUEST_ID1=" + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_ID_1, false) : "")
                + (MERCHANT_ID_1 != null ? ",@pMERCHANT_ID1=" + ErpWeb.Services.MyCode.Utils.valNull(MERCHANT_ID_1, false) : "")
                + (REQUEST_TS_1 != null ? ",@pREQUEST_TS1=" + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_TS_1, false) : "")
                + (REQUEST_HASH_1 != null ? ",@pREQUEST_HASH1=" + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_HASH_1, false) : "")
                + (SenderName_1 != null ? ",@pSenderName1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1, false) : "")
                + (SenderId_1 != null ? ",@pSenderId1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1, false) : "")
                + (SenderFK_1.HasValue ? ",@pSenderFK1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true) : "")
                + (SenderFK_2.HasValue ? ",@pSenderFK2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true) : "")
                + (IcePaymentFK_1.HasValue ? ",@pIcePaymentFK1=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) : "")
                + (IcePaymentFK_2.HasValue ? ",@pIcePaymentFK2=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) : "")
                + (DateConfirmed_1.HasValue ? ",@pDateConfirmed1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) : "")
                + (DateConfirmed_2.HasValue ? ",@pDateConfirmed2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) : "")
                + (CustomerMandateFK_1.HasValue ? ",@pCustomerMandateFK1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true) : "")
                + (CustomerMandateFK_2.HasValue ? ",@pCustomerMandateFK2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true) : "")
                + (IppFundingAccountFK_1.HasValue ? ",@pIppFundingAccountFK1=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")
                + (IppFundingAccountFK_2.HasValue ? ",@pIppFundingAccountFK2=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")

            ;
            // The caller gets the finished statement text, whose criteria appear only for the
            // values that were bound.
            return top;
        }
    }
}
