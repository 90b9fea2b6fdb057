/*
 * Holds the start and end bounds a user can enter to filter customer mandate approval records, and
 * turns them into a single text command for a stored procedure. Each filter is a pair of nullable
 * properties: the _1 member is the lower bound and the _2 member is the upper bound, and each
 * upper bound carries a GenericCompare attribute tied to its partner. MVC model binding fills
 * these pairs from the request. The Bind attribute keeps SysDataSP out of binding, so the
 * procedure name comes only from its field initializer or from code that sets it. Search then
 * reads the bounds and two session values, and concatenates a fragment for every bound that is not
 * null, in a fixed order.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerMandateApproval_Search
    {

#region Declarations
        /// <summary>
        /// EntryID_1 is the lower bound of the first pair. Like the other integer filters, its
        /// RegularExpression check works on the value's text form. A negative value such as -3
        /// becomes "-3" and fails the ^\d+$ pattern. A null value is not checked by the pattern,
        /// and Search simply leaves that bound out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Search emits this pair right after the EntryID pair. The lower bound uses GetKey(508921)
        /// as its fragment and the upper bound uses GetKey(508922).
        /// </summary>
        [Display(Name = "WsSynenexUploadPmtSchHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexUploadPmtSchHdrFK_1 { get; set; }

        /// <summary>
        /// The Display name is the property name without its suffix, and the _2 member uses the
        /// same name. Both bounds therefore show the same label in views and in validation
        /// messages.
        /// </summary>
        [Display(Name = "CustomerMandateSignatoryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateSignatoryFK_1 { get; set; }

        /// <summary>
        /// Date bounds have no pattern check. DataType and DisplayFormat make MVC show the value as
        /// a two-digit day, an abbreviated month name and a four-digit year, joined by hyphens.
        /// ApplyFormatInEditMode applies the same format to input boxes, so the text a user edits
        /// matches what is displayed.
        /// </summary>
        [DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [Display(Name = "DateVerificationCodeSent")]
        public DateTime? DateVerificationCodeSent_1 { get; set; }

        [DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [Display(Name = "DateVerifiedOk")]
        public DateTime? DateVerifiedOk_1 { get; set; }

        /// <summary>
        /// This is the only byte-typed pair. A posted value outside 0 to 255 does not fit byte? and
        /// fails binding with a model error. Search turns it into text with ToString and the true
        /// flag, the same way it handles the int bounds.
        /// </summary>
        [Display(Name = "VerificationFailureCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? VerificationFailureCount_1 { get; set; }

        /// <summary>
        /// The four WsElvedor… pairs reach Search in the order they are declared here. Their
        /// fragments use consecutive keys 508963 through 508970, with the start bound on the odd
        /// key and the end bound on the following even key.
        /// </summary>
        [Display(Name = "WsElvedorApiUploadFileFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorApiUploadFileFK_1 { get; set; }

        [Display(Name = "WsElvedorUploadFileXmlFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorUploadFileXmlFK_1 { get; set; }

        [Display(Name = "WsElvedorUploadFileJsonFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorUploadFileJsonFK_1 { get; set; }

        [Display(Name = "WsElvedorUploadFileTokenFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorUploadFileTokenFK_1 { get; set; }

        /// <summary>
        /// The pairs from WsSynenexUploadDocumentHdrFK down to CashFlowMandateFK follow the same
        /// scheme. Their keys run consecutively from 508971 to 508996, so
        /// WsSynenexUploadDocumentHdrFK uses 508971/508972 and CashFlowMandateFK uses
        /// 508995/508996.
        /// </summary>
        [Display(Name = "WsSynenexUploadDocumentHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexUploadDocumentHdrFK_1 { get; set; }

        [Display(Name = "WsSynenexFundTransferFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexFundTransferFK_1 { get; set; }

        [Display(Name = "WsZbSendRequestUserFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsZbSendRequestUserFK_1 { get; set; }

        [Display(Name = "WsZbCibUploadServiceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsZbCibUploadServiceFK_1 { get; set; }

        [Display(Name = "WsRmtFirsPmtHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtFirsPmtHdrFK_1 { get; set; }

        [Display(Name = "WsRmtSinglePaymentReqHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtSinglePaymentReqHdrFK_1 { get; set; }

        [Display(Name = "WsRmtBulkSendPaymentReqHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtBulkSendPaymentReqHdrFK_1 { get; set; }

        [Display(Name = "WsBrarerexApiPaymentRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsBrarerexApiPaymentRequestFK_1 { get; set; }

        [Display(Name = "WsCalrariaBulkTransferFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsCalrariaBulkTransferFK_1 { get; set; }

        [Display(Name = "WsWrittenPaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsWrittenPaymentFK_1 { get; set; }

        [Display(Name = "IceCheckMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckMandateFK_1 { get; set; }

        [Display(Name = "WsBraberexPmtRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsBraberexPmtRequestFK_1 { get; set; }

        /// <summary>
        /// This is the last lower bound. The upper bounds below repeat the same sequence of names,
        /// and Search interleaves each lower bound with its own upper bound rather than emitting
        /// all lower bounds first.
        /// </summary>
        [Display(Name = "CashFlowMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CashFlowMandateFK_1 { get; set; }

        /// <summary>
        /// EntryID_2 is the upper bound of the EntryID pair. GenericCompare is configured to
        /// compare it against EntryID_1 with the GreaterThanOrEqual operator and to report "End
        /// value must be greater than or equal to start value". For example, start 10 with end 7 is
        /// the combination this rule is set up to reject.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Search tests each bound for null on its own. An upper bound filled in with its lower
        /// bound left empty still adds its own fragment, and the reverse is also true, so a
        /// one-sided range reaches the procedure as a single clause.
        /// </summary>
        [Display(Name = "WsSynenexUploadPmtSchHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsSynenexUploadPmtSchHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexUploadPmtSchHdrFK_2 { get; set; }

        [Display(Name = "CustomerMandateSignatoryFK")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateSignatoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateSignatoryFK_2 { get; set; }

        /// <summary>
        /// The upper date bound is compared against DateVerificationCodeSent_1 with the same
        /// operator. In Search both date bounds pass through Utils.ToDateString before valNull and,
        /// unlike the numeric bounds, the true flag is not passed.
        /// </summary>
        [Display(Name = "DateVerificationCodeSent")]
        [DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateVerificationCodeSent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateVerificationCodeSent_2 { get; set; }

        [Display(Name = "DateVerifiedOk")]
        [DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateVerifiedOk_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateVerifiedOk_2 { get; set; }

        /// <summary>
        /// This is the upper bound of the byte pair. Its fragment key is 508962, right after the
        /// lower bound's 508961, and both come directly after the DateVerifiedOk pair in the
        /// command text.
        /// </summary>
        [Display(Name = "VerificationFailureCount")]
        [GenericCompare(CompareToPropertyName = "VerificationFailureCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? VerificationFailureCount_2 { get; set; }

        [Display(Name = "WsElvedorApiUploadFileFK")]
        [GenericCompare(CompareToPropertyName = "WsElvedorApiUploadFileFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorApiUploadFileFK_2 { get; set; }

        [Display(Name = "WsElvedorUploadFileXmlFK")]
        [GenericCompare(CompareToPropertyName = "WsElvedorUploadFileXmlFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorUploadFileXmlFK_2 { get; set; }

        [Display(Name = "WsElvedorUploadFileJsonFK")]
        [GenericCompare(CompareToPropertyName = "WsElvedorUploadFileJsonFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorUploadFileJsonFK_2 { get; set; }

        [Display(Name = "WsElvedorUploadFileTokenFK")]
        [GenericCompare(CompareToPropertyName = "WsElvedorUploadFileTokenFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorUploadFileTokenFK_2 { get; set; }

        [Display(Name = "WsSynenexUploadDocumentHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsSynenexUploadDocumentHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexUploadDocumentHdrFK_2 { get; set; }

        [Display(Name = "WsSynenexFundTransferFK")]
        [GenericCompare(CompareToPropertyName = "WsSynenexFundTransferFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexFundTransferFK_2 { get; set; }

        [Display(Name = "WsZbSendRequestUserFK")]
        [GenericCompare(CompareToPropertyName = "WsZbSendRequestUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsZbSendRequestUserFK_2 { get; set; }

        [Display(Name = "WsZbCibUploadServiceFK")]
        [GenericCompare(CompareToPropertyName = "WsZbCibUploadServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsZbCibUploadServiceFK_2 { get; set; }

        [Display(Name = "WsRmtFirsPmtHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtFirsPmtHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtFirsPmtHdrFK_2 { get; set; }

        [Display(Name = "WsRmtSinglePaymentReqHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtSinglePaymentReqHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtSinglePaymentReqHdrFK_2 { get; set; }

        [Display(Name = "WsRmtBulkSendPaymentReqHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtBulkSendPaymentReqHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtBulkSendPaymentReqHdrFK_2 { get; set; }

        [Display(Name = "WsBrarerexApiPaymentRequestFK")]
        [GenericCompare(CompareToPropertyName = "WsBrarerexApiPaymentRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsBrarerexApiPaymentRequestFK_2 { get; set; }

        [Display(Name = "WsCalrariaBulkTransferFK")]
        [GenericCompare(CompareToPropertyName = "WsCalrariaBulkTransferFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsCalrariaBulkTransferFK_2 { get; set; }

        [Display(Name = "WsWrittenPaymentFK")]
        [GenericCompare(CompareToPropertyName = "WsWrittenPaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsWrittenPaymentFK_2 { get; set; }

        [Display(Name = "IceCheckMandateFK")]
        [GenericCompare(CompareToPropertyName = "IceCheckMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckMandateFK_2 { get; set; }

        [Display(Name = "WsBraberexPmtRequestFK")]
        [GenericCompare(CompareToPropertyName = "WsBraberexPmtRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsBraberexPmtRequestFK_2 { get; set; }

        /// <summary>
        /// This is the last pair, and its two fragments close the command text. A filter pair added
        /// to this class also needs its own clauses appended to the concatenation in Search.
        /// Without them, the new pair validates but never reaches the procedure.
        /// </summary>
        [Display(Name = "CashFlowMandateFK")]
        [GenericCompare(CompareToPropertyName = "CashFlowMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CashFlowMandateFK_2 { get; set; }

        /// <summary>
        /// This is the default procedure name, obtained from Tools.GetKey when the instance is
        /// created. Whatever text comes back is placed directly after "EXEC " in Search, with no
        /// further change.
        /// </summary>
        private string _SysDataSP = Tools.GetKey(508956);
        /// <summary>
        /// Callers can replace the procedure name, but only code inside the class can read it,
        /// through the private getter, and Search is the one that does. Because Bind excludes this
        /// property, a posted form field named SysDataSP cannot set it. A different name has to be
        /// assigned in code before Search is called.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
#endregion

#region Methods
/// <summary>
/// Builds and returns the command text without running it, so executing it is left to the caller.
/// The result also depends on the session current at call time, because the user entry ID and
/// session ID are read inside this method rather than stored on the object.
/// </summary>
public string Search()
    {
        // The text starts with "EXEC ", the procedure name and " N", then GetKey(319807) and the
        // session user entry ID, then "N", GetKey(319832) and the session ID. Both session reads
        // pass GetKey(233421) as their second argument. Each bound then adds "" when null, or its
        // own key fragment plus valNull of its text. For example, if only EntryID_1 = 5 is set,
        // the tail is GetKey(319835) followed by valNull("5", true), and every other clause adds
        // nothing.
        return
        "EXEC " + SysDataSP + " N" + Tools.GetKey(319807) + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Tools.GetKey(233421)) + "N" + Tools.GetKey(319832) + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Tools.GetKey(233421)) + "" + (EntryID_1 == null ? "" : Tools.GetKey(319835) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + "" + (EntryID_2 == null ? "" : Tools.GetKey(319864) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + "" + (WsSynenexUploadPmtSchHdrFK_1 == null ? "" : Tools.GetKey(508921) + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexUploadPmtSchHdrFK_1.ToString(), true)) + "" + (WsSynenexUploadPmtSchHdrFK_2 == null ? "" : Tools.GetKey(508922) + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexUploadPmtSchHdrFK_2.ToString(), true)) + "" + (CustomerMandateSignatoryFK_1 == null ? "" : Tools.GetKey(508957) + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateSignatoryFK_1.ToString(), true)) + "" + (CustomerMandateSignatoryFK_2 == null ? "" : Tools.GetKey(508958) + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateSignatoryFK_2.ToString(), true)) + "" + (DateVerificationCodeSent_1 == null ? "" : Tools.GetKey(68023) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVerificationCodeSent_1))) + "" + (DateVerificationCodeSent_2 == null ? "" : Tools.GetKey(68024) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVerificationCodeSent_2))) + "" + (DateVerifiedOk_1 == null ? "" : Tools.GetKey(508959) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVerifiedOk_1))) + "" + (DateVerifiedOk_2 == null ? "" : Tools.GetKey(508960) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVerifiedOk_2))) + "" + (VerificationFailureCount_1 == null ? "" : Tools.GetKey(508961) + ErpWeb.Services.MyCode.Utils.valNull(VerificationFailureCount_1.ToString(), true)) + "" + (VerificationFailureCount_2 == null ? "" : Tools.GetKey(508962) + ErpWeb.Services.MyCode.Utils.valNull(VerificationFailureCount_2.ToString(), true)) + "" + (WsElvedorApiUploadFileFK_1 == null ? "" : Tools.GetKey(508963) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiUploadFileFK_1.ToString(), true)) + "" + (WsElvedorApiUploadFileFK_2 == null ? "" : Tools.GetKey(508964) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiUploadFileFK_2.ToString(), true)) + "" + (WsElvedorUploadFileXmlFK_1 == null ? "" : Tools.GetKey(508965) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileXmlFK_1.ToString(), true)) + "" + (WsElvedorUploadFileXmlFK_2 == null ? "" : Tools.GetKey(508966) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileXmlFK_2.ToString(), true)) + "" + (WsElvedorUploadFileJsonFK_1 == null ? "" : Tools.GetKey(508967) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileJsonFK_1.ToString(), true)) + "" + (WsElvedorUploadFileJsonFK_2 == null ? "" : Tools.GetKey(508968) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileJsonFK_2.ToString(), true)) + "" + (WsElvedorUploadFileTokenFK_1 == null ? "" : Tools.GetKey(508969) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileTokenFK_1.ToString(), true)) + "" + (WsElvedorUploadFileTokenFK_2 == null ? "" : Tools.GetKey(508970) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileTokenFK_2.ToString(), true)) + "" + (WsSynenexUploadDocumentHdrFK_1 == null ? "" : Tools.GetKey(508971) + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexUploadDocumentHdrFK_1.ToString(), true)) + "" + (WsSynenexUploadDocumentHdrFK_2 == null ? "" : Tools.GetKey(508972) + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexUploadDocumentHdrFK_2.ToString(), true)) + "" + (WsSynenexFundTransferFK_1 == null ? "" : Tools.GetKey(508973) + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexFundTransferFK_1.ToString(), true)) + "" + (WsSynenexFundTransferFK_2 == null ? "" : Tools.GetKey(508974) + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexFundTransferFK_2.ToString(), true)) + "" + (WsZbSendRequestUserFK_1 == null ? "" : Tools.GetKey(508975) + ErpWeb.Services.MyCode.Utils.valNull(WsZbSendRequestUserFK_1.ToString(), true)) + "" + (WsZbSendRequestUserFK_2 == null ? "" : Tools.GetKey(508976) + ErpWeb.Services.MyCode.Utils.valNull(WsZbSendRequestUserFK_2.ToString(), true)) + "" + (WsZbCibUploadServiceFK_1 == null ? "" : Tools.GetKey(508977) + ErpWeb.Services.MyCode.Utils.valNull(WsZbCibUploadServiceFK_1.ToString(), true)) + "" + (WsZbCibUploadServiceFK_2 == null ? "" : Tools.GetKey(508978) + ErpWeb.Services.MyCode.Utils.valNull(WsZbCibUploadServiceFK_2.ToString(), true)) + "" + (WsRmtFirsPmtHdrFK_1 == null ? "" : Tools.GetKey(508979) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtFirsPmtHdrFK_1.ToString(), true)) + "" + (WsRmtFirsPmtHdrFK_2 == null ? "" : Tools.GetKey(508980) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtFirsPmtHdrFK_2.ToString(), true)) + "" + (WsRmtSinglePaymentReqHdrFK_1 == null ? "" : Tools.GetKey(508981) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtSinglePaymentReqHdrFK_1.ToString(), true)) + "" + (WsRmtSinglePaymentReqHdrFK_2 == null ? "" : Tools.GetKey(508982) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtSinglePaymentReqHdrFK_2.ToString(), true)) + "" + (WsRmtBulkSendPaymentReqHdrFK_1 == null ? "" : Tools.GetKey(508983) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_1.ToString(), true)) + "" + (WsRmtBulkSendPaymentReqHdrFK_2 == null ? "" : Tools.GetKey(508984) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_2.ToString(), true)) + "" + (WsBrarerexApiPaymentRequestFK_1 == null ? "" : Tools.GetKey(508985) + ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApiPaymentRequestFK_1.ToString(), true)) + "" + (WsBrarerexApiPaymentRequestFK_2 == null ? "" : Tools.GetKey(508986) + ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApiPaymentRequestFK_2.ToString(), true)) + "" + (WsCalrariaBulkTransferFK_1 == null ? "" : Tools.GetKey(508987) + ErpWeb.Services.MyCode.Utils.valNull(WsCalrariaBulkTransferFK_1.ToString(), true)) + "" + (WsCalrariaBulkTransferFK_2 == null ? "" : Tools.GetKey(508988) + ErpWeb.Services.MyCode.Utils.valNull(WsCalrariaBulkTransferFK_2.ToString(), true)) + "" + (WsWrittenPaymentFK_1 == null ? "" : Tools.GetKey(508989) + ErpWeb.Services.MyCode.Utils.valNull(WsWrittenPaymentFK_1.ToString(), true)) + "" + (WsWrittenPaymentFK_2 == null ? "" : Tools.GetKey(508990) + ErpWeb.Services.MyCode.Utils.valNull(WsWrittenPaymentFK_2.ToString(), true)) + "" + (IceCheckMandateFK_1 == null ? "" : Tools.GetKey(508991) + ErpWeb.Services.MyCode.Utils.valNull(IceCheckMandateFK_1.ToString(), true)) + "" + (IceCheckMandateFK_2 == null ? "" : Tools.GetKey(508992) + ErpWeb.Services.MyCode.Utils.valNull(IceCheckMandateFK_2.ToString(), true)) + "" + (WsBraberexPmtRequestFK_1 == null ? "" : Tools.GetKey(508993) + ErpWeb.Services.MyCode.Utils.valNull(WsBraberexPmtRequestFK_1.ToString(), true)) + "" + (WsBraberexPmtRequestFK_2 == null ? "" : Tools.GetKey(508994) + ErpWeb.Services.MyCode.Utils.valNull(WsBraberexPmtRequestFK_2.ToString(), true)) + "" + (CashFlowMandateFK_1 == null ? "" : Tools.GetKey(508995) + ErpWeb.Services.MyCode.Utils.valNull(CashFlowMandateFK_1.ToString(), true)) + "" + (CashFlowMandateFK_2 == null ? "" : Tools.GetKey(508996) + ErpWeb.Services.MyCode.Utils.valNull(CashFlowMandateFK_2.ToString(), true));
    }
#endregion
    }
}
