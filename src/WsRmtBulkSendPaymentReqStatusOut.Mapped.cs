using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtBulkSendPaymentReqStatusOut", Schema = "dbo")]
	public partial class WsRmtBulkSendPaymentReqStatusOut
	{
		public WsRmtBulkSendPaymentReqStatusOut()
		{
		}
		private static string SPDataSys = "sys.sp_Tab_SelectByKeySys";
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		[ForeignKey("WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK")]
		[Required]
		[Display(Name = "Ws Rmt Bulk Send Payment Req Status Hdr")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int WsRmtBulkSendPaymentReqStatusHdrFK { get; set; }
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		[Display(Name = "bulk Ref")]
		public string bulkRef { get; set; }
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		[Display(Name = "debit Account Token")]
		public string debitAccountToken { get; set; }
		[Required]
		[DataType(DataType.Currency)]
		[Display(Name = "total Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public Decimal totalAmount { get; set; }
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		[Display(Name = "status Code")]
		public string statusCode { get; set; }
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "status Message")]
		public string statusMessage { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("&Parents=True", " ")
				.Replace("&Parents=False", " ")
				.Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("&Parents=True", " ")
				.Replace("&Parents=False", " ")
				.Replace("&", "")
				.Replace("=", ":")
				.Replace("\"", "");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return string.Concat(
				"&"
				,EntryID < 1 ? "": "EntryID="+EntryID.ToString()+"&"
				,WsRmtBulkSendPaymentReqStatusHdrFK < 1 ? "": withParents !=true ? "WsRmtBulkSendPaymentReqStatusHdrFK="+WsRmtBulkSendPaymentReqStatusHdrFK.ToString()+"&": "WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK="+this.WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK.ToStringUrlParameters(withParents)+"&"
				,string.IsNullOrEmpty(bulkRef)  ? "": "bulkRef="+bulkRef+"&"
				,string.IsNullOrEmpty(debitAccountToken)  ? "": "debitAccountToken="+debitAccountToken+"&"
				,totalAmount == 0 ? "": "totalAmount="+totalAmount.ToString()+"&"
				,string.IsNullOrEmpty(statusCode)  ? "": "statusCode="+statusCode+"&"
				,string.IsNullOrEmpty(statusMessage)  ? "": "statusMessage="+statusMessage+"&"
				,CreatedBy == null ? "" : "CreatedBy="+CreatedBy.ToString()+"&"
				,CreatedOn == null ? "" : "CreatedOn="+CreatedOn.ToString()+"&"
				,UpdatedBy == null ? "" : "UpdatedBy="+UpdatedBy.ToString()+"&"
				,UpdatedOn == null ? "" : "UpdatedOn="+UpdatedOn.ToString()+"&"
				,"IsDeleted="+IsDeleted.ToString()+"&"
				,"SysRowVersion="+SysRowVersion.ToString()+"&"
				,string.IsNullOrEmpty(SysRef)  ? "": "SysRef="+SysRef+"&"
				,"Parents=False"
			);
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&","").Replace("Parents=False", "");
		}
		public string _ModelName { get { return "WsRmtBulkSendPaymentReqStatusOut"; } }public string _TableName { get { return "tbWsRmtBulkSendPaymentReqStatusOut"; } }public string _SelectSQL { get { return @"
SELECT 
 EntryID
,WsRmtBulkSendPaymentReqStatusHdrFK
,bulkRef
,debitAccountToken
,totalAmount
,statusCode
,statusMessage
,CreatedBy
,CreatedOn
,UpdatedBy
,UpdatedOn
,IsDeleted
,CAST(0 AS bigint) AS SysRowVersion
,SysRef
FROM  [dbo].[tbWsRmtBulkSendPaymentReqStatusOut] WITH (NOLOCK) WHERE SysRef=SysRef
"; } }
		private WsRmtBulkSendPaymentReqStatusHdr WsRmtBulkSendPaymentReqStatusHdr;
		[ForeignKey("WsRmtBulkSendPaymentReqStatusHdrFK")]
		[InverseProperty("WsRmtBulkSendPaymentReqStatusOutWsRmtBulkSendPaymentReqStatusHdrFKs")]
		public virtual WsRmtBulkSendPaymentReqStatusHdr WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK
		{
			get
			{
				if (WsRmtBulkSendPaymentReqStatusHdrFK >= 1)
				{
					if (WsRmtBulkSendPaymentReqStatusHdr == null)
					{
						WsRmtBulkSendPaymentReqStatusHdr = DTO.WsRmtBulkSendPaymentReqStatusHdr_X("SELECT * FROM tbWsRmtBulkSendPaymentReqStatusHdr WHERE EntryID = " + WsRmtBulkSendPaymentReqStatusHdrFK.ToString()).FirstOrDefault();
					}
					return WsRmtBulkSendPaymentReqStatusHdr;
				}
				return null;
			}
		}
		public static string SysDataSP { private get { return SPDataSys; } set { SPDataSys = value; } }
		#if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "execute " + SysDataSP +"  @TableName , @TableView  ,@UserKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " ,@sSearch="+ Utils.valNull(search)  + ", @iDisplayStart="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@iDisplayLength="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id,string search = "")
		{
			return "execute " + SysDataSP +"  @TableName , @TableView  ,@UserKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " ,@sSearch="+ Utils.valNull(search) + ", @iRowFirst=1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id,string search = "")
		{
			return "execute " + SysDataSP +"  @TableName , @TableView  ,@UserKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " ,@sSearch="+ Utils.valNull(search) + ", @iRowLast=-1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id,string search = "")
		{
			return "execute " + SysDataSP +"  @TableName , @TableView  ,@UserKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " ,@sSearch="+ Utils.valNull(search) + ", @iRowPrevious=-1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id,string search = "")
		{
			return "execute " + SysDataSP +"  @TableName , @TableView  ,@UserKey=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " ,@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " ,@sSearch="+ Utils.valNull(search) + ", @iRowNext=1,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}
}
