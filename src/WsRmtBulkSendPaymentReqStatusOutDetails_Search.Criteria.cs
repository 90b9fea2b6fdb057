/*
 * Holds a lower (_1) and upper (_2) bound for each searchable column and checks them with data
 * annotations when the model is bound. Search turns the bounds that are set into the text of a
 * stored-procedure call and returns that text for the caller to run. The Bind attribute keeps
 * request data out of SysDataSP, and its private getter means only Search reads it.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBulkSendPaymentReqStatusOutDetails_Search
    {
		/// <summary>
		/// The digits-only pattern is matched against the text form of the value, so a bound of 42
		/// passes and -1 fails. The same pattern guards every int bound in the class.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "WsRmtBulkSendPaymentReqStatusHdrFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsRmtBulkSendPaymentReqStatusHdrFK_1 { get; set; }
		/// <summary>
		/// MaxLength caps each text bound at the size given, 400 characters here, and every _2 text
		/// field repeats the cap of its _1 partner.
		/// </summary>
		[MaxLength(400)]
		[Display(Name = "transRef")]
		public string transRef_1 { get; set; }
		[Display(Name = "paymentReference")]
		[MaxLength(500)]
		public string paymentReference_1 { get; set; }
		[MaxLength(400)]
		[Display(Name = "authorizationId")]
		public string authorizationId_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "bulkRef")]
		public string bulkRef_1 { get; set; }
		/// <summary>
		/// Dates show as a two-digit day, an abbreviated month name and a four-digit year.
		/// ApplyFormatInEditMode keeps that format in edit inputs too.
		/// </summary>
		[Display(Name = "transDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? transDate_1 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "paymentDate")]
		[DataType(DataType.Date)]
		public DateTime? paymentDate_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "statusCode")]
		public string statusCode_1 { get; set; }
		[Display(Name = "statusMessage")]
		[MaxLength(250)]
		public string statusMessage_1 { get; set; }
		[Display(Name = "responseMessage")]
		[MaxLength(250)]
		public string responseMessage_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "responseCode")]
		public string responseCode_1 { get; set; }

		/// <summary>
		/// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual. A start of 10
		/// with an end of 7 is reported with the message shown, and the other numeric and date end
		/// values follow the same pattern.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "WsRmtBulkSendPaymentReqStatusHdrFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsRmtBulkSendPaymentReqStatusHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsRmtBulkSendPaymentReqStatusHdrFK_2 { get; set; }
		/// <summary>
		/// The _2 text bounds carry length caps but no comparison rule.
		/// </summary>
		[MaxLength(400)]
		[Display(Name = "transRef")]
		public string transRef_2 { get; set; }
		[Display(Name = "paymentReference")]
		[MaxLength(500)]
		public string paymentReference_2 { get; set; }
		[MaxLength(400)]
		[Display(Name = "authorizationId")]
		public string authorizationId_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "bulkRef")]
		public string bulkRef_2 { get; set; }
		[Display(Name = "transDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "transDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? transDate_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "paymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "paymentDate")]
		[DataType(DataType.Date)]
		public DateTime? paymentDate_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "statusCode")]
		public string statusCode_2 { get; set; }
		[MaxLength(250)]
		[Display(Name = "statusMessage")]
		public string statusMessage_2 { get; set; }
		[MaxLength(250)]
		[Display(Name = "responseMessage")]
		public string responseMessage_2 { get; set; }
		[Display(Name = "responseCode")]
		[MaxLength(50)]
		public string responseCode_2 { get; set; }
		/// <summary>
		/// The default is the search procedure's name. Binding excludes it, so only server code can
		/// replace it before Search runs.
		/// </summary>
		public string SysDataSP { private get; set; } = "erp.WsRmtBulkSendPaymentReqStatusOutDetails_SearchSp";

		/// <summary>
		/// Returns command text without running it; the caller has to execute it.
		/// </summary>
		public string Search()
		{
		    // Session lookups fill @UserEntryID and @SessionID and fall back to 0 when empty, and
		    // the session ID goes through SingleQuotesExceptNull. Int bounds are tested with
		    // HasValue and passed to valNull with true, while text bounds are tested against null
		    // and written after an N and an apostrophe. Dates go through ToDateString before
		    // valNull. Text filters come from the _1 properties alone. For example, with only
		    // EntryID_1 set to 5, the text ends in ,@EntryID_1= followed by valNull's result for
		    // "5".
		    string exp=@"exec " + SysDataSP + " "
		+ "@UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID, "0")+"" 
		+ ",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))+""
		+ (!EntryID_1.HasValue ? "" : ",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true))
		+ (!EntryID_2.HasValue ? "" : ",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true))
		+ (!WsRmtBulkSendPaymentReqStatusHdrFK_1.HasValue ? "" : ",@WsRmtBulkSendPaymentReqStatusHdrFK_1="+Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_1.ToString(), true))
		+ (!WsRmtBulkSendPaymentReqStatusHdrFK_2.HasValue ? "" : ",@WsRmtBulkSendPaymentReqStatusHdrFK_2="+Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_2.ToString(), true))
		+ (transRef_1 == null ? "" : ",@transRef_1=N\x27" + Utils.valNull(transRef_1, false))
		+ (paymentReference_1 == null ? "" : ",@paymentReference_1=N\x27" + Utils.valNull(paymentReference_1, false))
		+ (authorizationId_1 == null ? "" : ",@authorizationId_1=N\x27" + Utils.valNull(authorizationId_1, false))
		+ (bulkRef_1 == null ? "" : ",@bulkRef_1=N\x27" + Utils.valNull(bulkRef_1, false))
		+ (!transDate_1.HasValue ? "" : ",@transDate_1=\x27" + Utils.valNull(Utils.ToDateString(transDate_1)))
		+ (!transDate_2.HasValue ? "" : ",@transDate_2=\x27" + Utils.valNull(Utils.ToDateString(transDate_2)))
		+ (!paymentDate_1.HasValue ? "" : ",@paymentDate_1=\x27" + Utils.valNull(Utils.ToDateString(paymentDate_1)))
		+ (!paymentDate_2.HasValue ? "" : ",@paymentDate_2=\x27" + Utils.valNull(Utils.ToDateString(paymentDate_2)))
		+ (statusCode_1 == null ? "" : ",@statusCode_1=N\x27" + Utils.valNull(statusCode_1, false))
		+ (statusMessage_1 == null ? "" : ",@statusMessage_1=N\x27" + Utils.valNull(statusMessage_1, false))
		+ (responseMessage_1 == null ? "" : ",@responseMessage_1=N\x27" + Utils.valNull(responseMessage_1, false))
		+ (responseCode_1 == null ? "" : ",@responseCode_1=N\x27" + Utils.valNull(responseCode_1, false));
		// With no filter set, the result is still the exec line with the two session arguments.
		return exp;
		}
    }
}
