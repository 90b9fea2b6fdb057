using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtUnLinkAccountIn_Search {
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "WsRmtUnLinkAccountHdrFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsRmtUnLinkAccountHdrFK_1 { get; set; }
		[MaxLength(400)]
		[Display(Name = "accountToken")]
		public string accountToken_1 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DatePosted")]
		public DateTime? DatePosted_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "TransactionId")]
		public string TransactionId_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name = "WsRmtUnLinkAccountHdrFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsRmtUnLinkAccountHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsRmtUnLinkAccountHdrFK_2 { get; set; }
		[MaxLength(400)]
		[Display(Name = "accountToken")]
		public string accountToken_2 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DatePosted")]
		[GenericCompare(CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DatePosted_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "TransactionId")]
		public string TransactionId_2 { get; set; }
		string sysDataSP = "dbWs_Rmt_AirtelMoney.dbo.spWsRmtUnLinkAccountIn_Search";
		public string SysDataSP {
			set {
				this.sysDataSP = value;
			}
			private get {
				return this.sysDataSP;
			}
		}
		#if REPEAT // built in Search.WsRmtUnLinkAccountIn.cs
		public string Search() {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue ? ", " + "@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", " + "@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (WsRmtUnLinkAccountHdrFK_1.HasValue ? ", " + "@WsRmtUnLinkAccountHdrFK_1=" + Utils.valNull(WsRmtUnLinkAccountHdrFK_1.ToString(), true) : "") + (WsRmtUnLinkAccountHdrFK_2.HasValue ? ", " + "@WsRmtUnLinkAccountHdrFK_2=" + Utils.valNull(WsRmtUnLinkAccountHdrFK_2.ToString(), true) : "") + (accountToken_1 != null ? ", " + "@accountToken_1=" + Utils.valNull(accountToken_1, false) : "") + (DatePosted_1.HasValue ? ", " + "@DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)) : "") + (DatePosted_2.HasValue ? ", " + "@DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)) : "") + (TransactionId_1 != null ? ", " + "@TransactionId_1=" + Utils.valNull(TransactionId_1, false) : "");
		}
		#endif
	}
}
