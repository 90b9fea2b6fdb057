using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using GenericCompareAttribute = ErpWeb.Services.Models.GenericCompareAttribute;

namespace ErpWeb.Services.Models
{
	public partial class WsRmtBulkSendPaymentReqStatusOut_Search 
	{
		public WsRmtBulkSendPaymentReqStatusOut_Search()
		{
		}
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsRmtBulkSendPaymentReqStatusHdrFK")]
		public int? WsRmtBulkSendPaymentReqStatusHdrFK_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "bulkRef")]
		public string bulkRef_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "debitAccountToken")]
		public string debitAccountToken_1 { get; set; }
		[DataType(DataType.Currency)]
		[Display(Name = "totalAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Decimal? totalAmount_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "statusCode")]
		public string statusCode_1 { get; set; }
		[MaxLength(250)]
		[Display(Name = "statusMessage")]
		public string statusMessage_1 { get; set; }
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual  )]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "WsRmtBulkSendPaymentReqStatusHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual  )]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsRmtBulkSendPaymentReqStatusHdrFK")]
		public int? WsRmtBulkSendPaymentReqStatusHdrFK_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "bulkRef")]
		public string bulkRef_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "debitAccountToken")]
		public string debitAccountToken_2 { get; set; }
		[DataType(DataType.Currency)]
		[Display(Name = "totalAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "totalAmount_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual  )]
		public Decimal? totalAmount_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "statusCode")]
		public string statusCode_2 { get; set; }
		[MaxLength(250)]
		[Display(Name = "statusMessage")]
		public string statusMessage_2 { get; set; }
		private string SPDataSys = "sys.sp_Tab_SelectByKeySys";
		#if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.cs
		public string SysDataSP { private get { return SPDataSys; } set { SPDataSys = value; } }
		public string Search()
		{
			return "execute " + SysDataSP + "  @TableName , @TableView  ,@UserKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
				+ (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
				+ (WsRmtBulkSendPaymentReqStatusHdrFK_1 == null ? "" : " ,@WsRmtBulkSendPaymentReqStatusHdrFK_1=" + Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_1.ToString(),true))
				+ (WsRmtBulkSendPaymentReqStatusHdrFK_2 == null ? "" : " ,@WsRmtBulkSendPaymentReqStatusHdrFK_2=" + Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_2.ToString(),true))
				+ (bulkRef_1 == null ? "" : " ,@bulkRef_1=" + Utils.valNull(bulkRef_1,false))
				+ (debitAccountToken_1 == null ? "" : " ,@debitAccountToken_1=" + Utils.valNull(debitAccountToken_1,false))
				+ (totalAmount_1 == null ? "" : " ,@totalAmount_1=" + Utils.valNull(totalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
				+ (totalAmount_2 == null ? "" : " ,@totalAmount_2=" + Utils.valNull(totalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
				+ (statusCode_1 == null ? "" : " ,@statusCode_1=" + Utils.valNull(statusCode_1,false))
				+ (statusMessage_1 == null ? "" : " ,@statusMessage_1=" + Utils.valNull(statusMessage_1 , false));
		}
		#endif
	}
}
