using System.Linq;
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
	#if REPEAT // built in WsRmtUnLinkAccountOut.cs
	[Table("tbWsRmtUnLinkAccountOut", Schema = "dbo")]
	#endif
	public partial class WsRmtUnLinkAccountOut {
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[Key()]
		public int EntryID { set; get; }
		[Required()]
		[Display(Name = "Ws Rmt Un Link Account Hdr")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK")]
		public int WsRmtUnLinkAccountHdrFK { set; get; }
		[MaxLength(500), DataType(DataType.MultilineText)]
		[Display(Name = "response Id")]
		[Required()]
		public string responseId { set; get; }
		[DataType(DataType.MultilineText)]
		[Display(Name = "response Code")]
		[MaxLength(500)]
		[Required()]
		public string responseCode { set; get; }
		[DataType(DataType.MultilineText)]
		[Display(Name = "status")]
		[Required()]
		[MaxLength(500)]
		public string status { set; get; }
		[Display(Name = "response Description")]
		[Required()]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		public string responseDescription { set; get; }
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { set; get; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { set; get; }
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { set; get; }
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { set; get; }
		[Required()]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { set; get; }
		[Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion { set; get; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { set; get; }
		public string _ModelName {
			get {
				return "WsRmtUnLinkAccountOut";
			}
		}
		public string _TableName {
			get {
				return "dbo.tbWsRmtUnLinkAccountOut";
			}
		}
		public string _SelectSQL {
			get {
				return "SELECT * FROM dbo.vWsRmtUnLinkAccountOut";
			}
		}
		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		public override string ToString() {
			return this.ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace(" + = ", "");
		}
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("(DateTime)", @"\/Date(").Replace(".ToLongDateString()", "000").Replace(".ToLongTimeString()", @")\/");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return
				"{" +

				(EntryID >= 1 ? @"EntryID = " + EntryID.ToString() + ", " : "EntryID = Int32.MinValue, ") + (WsRmtUnLinkAccountHdrFK < 1 ? "" : withParents ? @"WsRmtUnLinkAccountHdrFK = " + WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK.ToStringUrlParameters(withParents) + ", " : @"WsRmtUnLinkAccountHdrFK = " + WsRmtUnLinkAccountHdrFK.ToString() + ", ") + (string.IsNullOrEmpty(responseId) ? @"responseId = Int32.MinValue, " : @"responseId = " + responseId + ", ") + (string.IsNullOrEmpty(responseCode) ? @"responseCode = Int32.MinValue, " : @"responseCode = " + responseCode + ", ") + (string.IsNullOrEmpty(status) ? @"status = Int32.MinValue, " : @"status = " + status + ", ") + (string.IsNullOrEmpty(responseDescription) ? @"responseDescription = Int32.MinValue, " : @"responseDescription = " + responseDescription + ", ") + (CreatedBy.HasValue ? @"CreatedBy = " + CreatedBy.ToString() + ", " : "CreatedBy = Int32.MinValue, ") + (CreatedOn.HasValue ? @"CreatedOn = " + CreatedOn.ToString() + ", " : "CreatedOn = Int32.MinValue, ") + (UpdatedBy.HasValue ? @"UpdatedBy = " + UpdatedBy.ToString() + ", " : "UpdatedBy = Int32.MinValue, ") + (UpdatedOn.HasValue ? @"UpdatedOn = " + UpdatedOn.ToString() + ", " : "UpdatedOn = Int32.MinValue, ") + @"IsDeleted = " + IsDeleted + ", " + @"SysRowVersion = " + SysRowVersion + ", " + (string.IsNullOrEmpty(SysRef) ? @"SysRef = 0x20, " : @"SysRef = " + SysRef + ", ") +

				"}";
		}
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("{", "").Replace("},", "").Replace("}", "");
		}
		#endif
		static string sysDataSP = "dbWs_Rmt_AirtelMoney.dbo.spWsRmtUnLinkAccountOut_Json";

		public static string SysDataSP {
			set {
				sysDataSP = value;
			}
			private get {
				return sysDataSP;
			}
		}

		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ",  @pageNo =" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",  @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif


		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo = 1, @pageSize =1, @fromId = 0, @toId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo = 1, @pageSize =1, @fromId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @toId = 0";
		}
		#endif

		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo = 1, @pageSize =2, @fromId = 0, @toId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo = 1, @pageSize =2, @fromId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @toId = 0";
		}
		#endif

		WsRmtUnLinkAccountHdr wsRmtUnLinkAccountHdr;

		#if REPEAT // built in WsRmtUnLinkAccountOut.cs
		[InverseProperty("WsRmtUnLinkAccountOutWsRmtUnLinkAccountHdrFKs")]
		[ForeignKey("WsRmtUnLinkAccountHdrFK")]
		virtual public WsRmtUnLinkAccountHdr WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK {
			get {
				return WsRmtUnLinkAccountHdrFK < 1 ? null : wsRmtUnLinkAccountHdr ?? (wsRmtUnLinkAccountHdr = DTO.WsRmtUnLinkAccountHdr_X("EXEC dbWs_Rmt_AirtelMoney.dbo.spWsRmtUnLinkAccountHdr_Json @UserID=" + WsRmtUnLinkAccountHdrFK.ToString()).FirstOrDefault());
			}
		}
		#endif
	}
}
