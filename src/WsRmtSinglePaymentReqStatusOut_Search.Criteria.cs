/*
 * Holds the filter values for a search over single-payment request status rows and turns them into
 * the text of one T-SQL EXEC statement. Each column has a pair of properties: the _1 member is the
 * lower or only value and the _2 member is the upper bound. MVC uses the data annotations to
 * validate and format form input before Search runs. Search takes the procedure name from
 * _sysDataSP and adds the current user and session. It then appends one named argument for each
 * filter that has a value, so unset filters are left out of the call.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtSinglePaymentReqStatusOut_Search
	{
        /// <summary>
        /// RegularExpression checks the text form of the value against digits only, so 0 and 15
        /// pass but -15 fails on its minus sign.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtSinglePaymentReqStatusHdrFK")]
        public int? WsRmtSinglePaymentReqStatusHdrFK_1 { get; set; }
        /// <summary>
        /// MaxLength makes validation fail for a string longer than 400 characters; a null value
        /// passes and Search skips it.
        /// </summary>
        [MaxLength(400)]
        [Display(Name = "authorizationId")]
        public string authorizationId_1 { get; set; }
        [MaxLength(400)]
        [Display(Name = "transRef")]
        public string transRef_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "debitAccountToken")]
        public string debitAccountToken_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "toBank")]
        public string toBank_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "creditAccount")]
        public string creditAccount_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "narration")]
        public string narration_1 { get; set; }
        /// <summary>
        /// Shown and edited with two decimals, so 12.5 appears as 12.50; ApplyFormatInEditMode
        /// makes input boxes use the same pattern.
        /// </summary>
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? amount_1 { get; set; }
        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year, in input boxes as
        /// well as in display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "transDate")]
        public DateTime? transDate_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "paymentDate")]
        public DateTime? paymentDate_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "responseId")]
        public string responseId_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "responseCode")]
        public string responseCode_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "status")]
        public string status_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "responseDescription")]
        public string responseDescription_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range; GenericCompare names EntryID_1 with
        /// GreaterThanOrEqual, and its message asks for an end value no lower than the start.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtSinglePaymentReqStatusHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsRmtSinglePaymentReqStatusHdrFK")]
        public int? WsRmtSinglePaymentReqStatusHdrFK_2 { get; set; }
        [MaxLength(400)]
        [Display(Name = "authorizationId")]
        public string authorizationId_2 { get; set; }
        [MaxLength(400)]
        [Display(Name = "transRef")]
        public string transRef_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "debitAccountToken")]
        public string debitAccountToken_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "toBank")]
        public string toBank_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "creditAccount")]
        public string creditAccount_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "narration")]
        public string narration_2 { get; set; }
        /// <summary>
        /// Search writes both amounts with CultureInfo.InvariantCulture, so 1234.5 always becomes
        /// 1234.5 with a dot whatever the server culture is. A culture that uses a decimal comma
        /// would otherwise put an extra comma into the argument list.
        /// </summary>
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? amount_2 { get; set; }
        /// <summary>
        /// Upper transDate bound compared with transDate_1; in Search each date goes through
        /// Utils.ToDateString before Utils.valNull.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "transDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "transDate")]
        public DateTime? transDate_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "paymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "paymentDate")]
        public DateTime? paymentDate_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "responseId")]
        public string responseId_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "responseCode")]
        public string responseCode_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "status")]
        public string status_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "responseDescription")]
        public string responseDescription_2 { get; set; }
        /// <summary>
        /// Default procedure name; the class-level Bind(Exclude) keeps the MVC model binder from
        /// filling SysDataSP from posted form data, so only code can replace it.
        /// </summary>
        private string _sysDataSP = "[ErpWeb.Services].[WsRmtSinglePaymentReqStatusOut_SearchBo]";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can choose the procedure
        /// while only members of this class can read it back.
        /// </summary>
        public string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
	    }
        
        public string Search() 
        {
        	// Each optional argument carries its own leading comma, so the two session arguments
        	// must stay first and any mix of set filters joins cleanly. The verbatim string keeps
        	// its line breaks and tabs, which T-SQL treats as plain whitespace between arguments.
        	return $@"EXEC {_sysDataSP} 
        		  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, 
        		  @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} 
        		  {(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")}
        		  {(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")}
        		  {(WsRmtSinglePaymentReqStatusHdrFK_1.HasValue ? ",@WsRmtSinglePaymentReqStatusHdrFK_1=" + Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_1.ToString(), true) : "")}
        		  {(WsRmtSinglePaymentReqStatusHdrFK_2.HasValue ? ",@WsRmtSinglePaymentReqStatusHdrFK_2=" + Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_2.ToString(), true) : "")}
        		  {(authorizationId_1 != null ? ",@authorizationId_1=" + Utils.valNull(authorizationId_1) : "")}
        		  {(transRef_1 != null ? ",@transRef_1=" + Utils.valNull(transRef_1) : "")}
        		  {(debitAccountToken_1 != null ? ",@debitAccountToken_1=" + Utils.valNull(debitAccountToken_1) : "")}
        		  {(toBank_1 != null ? ",@toBank_1=" + Utils.valNull(toBank_1) : "")}
        		  {(creditAccount_1 != null ? ",@creditAccount_1=" + Utils.valNull(creditAccount_1) : "")}
        		  {(narration_1 != null ? ",@narration_1=" + Utils.valNull(narration_1) : "")}
        		  {(amount_1 != null ? ",@amount_1=" + Utils.valNull(amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}
        		  {(amount_2 != null ? ",@amount_2=" + Utils.valNull(amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}
        		  {(transDate_1 != null ? ",@transDate_1=" + Utils.valNull(Utils.ToDateString(transDate_1)) : "")}
        		  {(transDate_2 != null ? ",@transDate_2=" + Utils.valNull(Utils.ToDateString(transDate_2)) : "")}
        		  {(paymentDate_1 != null ? ",@paymentDate_1=" + Utils.valNull(Utils.ToDateString(paymentDate_1)) : "")}
        		  {(paymentDate_2 != null ? ",@paymentDate_2=" + Utils.valNull(Utils.ToDateString(paymentDate_2)) : "")}
        		  {(responseId_1 != null ? ",@responseId_1=" + Utils.valNull(responseId_1) : "")}
        		  {(responseCode_1 != null ? ",@responseCode_1=" + Utils.valNull(responseCode_1) : "")}
        		  {(status_1 != null ? ",@status_1=" + Utils.valNull(status_1) : "")}
        		  {(responseDescription_1 != null ? ",@responseDescription_1=" + Utils.valNull(responseDescription_1) : "")}
			";
        } 
	}
}
