namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Net.Http;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using ErpWeb.Services.Controllers;
	using ErpWeb.Services.MyCode;
	
	
[Table("tbWsRmtAddMerchantHdr", Schema="dbo")]
	public partial class WsRmtAddMerchantHdr
	{
		public WsRmtAddMerchantHdr()
		{
		}
		
		
		public string _ModelName => "WsRmtAddMerchantHdr";

		public string _TableName => "tbWsRmtAddMerchantHdr";

		public string _SelectSQL => "SELECT * FROM WsRmtAddMerchantHdr_View";
		
		private WsRmtGatewayFunctions gatewayFunctionsCache;
		
		private CustomerBankAccount senderAccountCache;
		
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(", ", "/").Replace(" ", "%20").Replace(", ", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(", ", "/").Replace(" ", "%20").Replace("\u0022", "%22").Replace("{", "%7B").Replace("}", "%7D");
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			string[] bb = new string[20];
			bb[0] = " ";
			int bd = 1;
			string bj;
			if (EntryID >= 1)
			{ 
				bj = "/EntryID/" + EntryID.ToString() + ", ";
			}
			else
			{
				bj = "";
			}
			bb[bd] = bj;
			bb[2] = (WsRmtGatewayFunctionsFK < 1) ? "" : (withParents ? "/WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK." + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + ", " : "/WsRmtGatewayFunctionsFK/" + WsRmtGatewayFunctionsFK.ToString() + ", ");
			bb[3] = string.IsNullOrEmpty(REQUEST_ID) ? "" : "/REQUEST_ID/" + REQUEST_ID + ", ";
			bb[4] = string.IsNullOrEmpty(REQUEST_TS) ? "" : "/REQUEST_TS/" + REQUEST_TS + ", ";
			bb[5] = string.IsNullOrEmpty(REQUEST_HASH) ? "" : "/REQUEST_HASH/" + REQUEST_HASH + ", ";
			bb[6] = string.IsNullOrEmpty(SenderName) ? "" : "/SenderName/" + SenderName + ", ";
			bb[7] = string.IsNullOrEmpty(SenderId) ? "" : "/SenderId/" + SenderId + ", ";
			bb[8] = (SenderFK < 1) ? "" : (withParents ? "/CustomerBankAccountSenderFK." + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + ", " : "/SenderFK/" + SenderFK.ToString() + ", ");
			bb[9] = (!CreatedBy.HasValue) ? "" : "/CreatedBy/" + CreatedBy.ToString() + ", ";
			bb[10] = (!CreatedOn.HasValue) ? "" : "/CreatedOn/" + CreatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + ", ";
			bb[11] = (!UpdatedBy.HasValue) ? "" : "/UpdatedBy/" + UpdatedBy.ToString() + ", ";
			bb[12] = (!UpdatedOn.HasValue) ? "" : "/UpdatedOn/" + UpdatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + ", ";
			bb[13] = "/IsDeleted/";
			bb[14] = IsDeleted.ToString();
			bb[15] = "/SysRowVersion/";
			bb[16] = SysRowVersion.ToString();
			bb[17] = ", ";
			bb[18] = string.IsNullOrEmpty(SysRef) ? "" : "/SysRef/" + SysRef + ", ";
			bb[19] = "";
			return string.Concat(bb);
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(" ", "").Replace(", ", "");
		}
		
		public virtual async Task<ICollection<WsRmtAddMerchantIn>> WsRmtAddMerchantInWsRmtAddMerchantHdrFKs(string sqlFilter = "")
		{
			await Task.CompletedTask;
			return DTO.WsRmtAddMerchantIn(await MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRmtAddMerchantIn] WHERE WsRmtAddMerchantHdrFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)));
		}
		
		public virtual async Task<ICollection<WsRmtAddMerchantOut>> WsRmtAddMerchantOutWsRmtAddMerchantHdrFKs(string sqlFilter = "")
		{
			await Task.CompletedTask;
			return DTO.WsRmtAddMerchantOut(await MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRmtAddMerchantOut] WHERE WsRmtAddMerchantHdrFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)));
		}
		
		[ForeignKey("WsRmtGatewayFunctionsFK"), InverseProperty("WsRmtAddMerchantHdrWsRmtGatewayFunctionsFKs")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
		{get
			{
				return WsRmtGatewayFunctionsFK < 1 ? null : gatewayFunctionsCache ?? (gatewayFunctionsCache = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault());
			}
			}

		[ForeignKey("SenderFK"), InverseProperty("WsRmtAddMerchantHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{get
			{
				return SenderFK < 1 ? null : senderAccountCache ?? (senderAccountCache = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault());
			}
			}
		
		private static string sysDataSP = "";
		public static string SysDataSP {private get { return sysDataSP; } set { sysDataSP = value; }}
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + WsRmtAddMerchantHdr.SysDataSP + " @Mode = 0, " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + "@Search = " + Utils.valNull(search) + ", " + "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + "@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + WsRmtAddMerchantHdr.SysDataSP + " @Mode = 1, " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + "@Search = " + Utils.valNull(search) + ", " + "@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + WsRmtAddMerchantHdr.SysDataSP + " @Mode = 2, " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + "@Search = " + Utils.valNull(search) + ", " + "@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + WsRmtAddMerchantHdr.SysDataSP + " @Mode = 3, " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + "@Search = " + Utils.valNull(search) + ", " + "@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + WsRmtAddMerchantHdr.SysDataSP + " @Mode = 4, " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + "@Search = " + Utils.valNull(search) + ", " + "@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string REQUEST_HASH { get; set; }
		public string REQUEST_ID { get; set; }
		public string REQUEST_TS { get; set; }
		public int SenderFK { get; set; }
		public string SenderId { get; set; }
		public string SenderName { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		// Names of the users who created and last updated the row (set before a save; not columns).
		public string CreatedByName { get; set; }
		public string UpdatedByName { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsRmtGatewayFunctionsFK { get; set; }
	}

	

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtAddMerchantHdr_Search
	{
		public WsRmtAddMerchantHdr_Search()
		{
		}
		private string sysDataSP = "";
		public string SysDataSP {private get { return sysDataSP; } set { sysDataSP = value; }}

		#if REPEAT // built in WsRmtAddMerchantHdr_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @Mode = 5, " + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ((EntryID_1.HasValue) ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + ((!EntryID_2.HasValue) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + ((!WsRmtGatewayFunctionsFK_1.HasValue) ? "" : ", @WsRmtGatewayFunctionsFK_1 = " + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) + ((!WsRmtGatewayFunctionsFK_2.HasValue) ? "" : ", @WsRmtGatewayFunctionsFK_2 = " + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) + ((REQUEST_ID_1 == null) ? "" : ", @REQUEST_ID = " + Utils.valNull(REQUEST_ID_1, false)) + ((REQUEST_TS_1 == null) ? "" : ", @REQUEST_TS = " + Utils.valNull(REQUEST_TS_1, false)) + ((REQUEST_HASH_1 == null) ? "" : ", @REQUEST_HASH = " + Utils.valNull(REQUEST_HASH_1, false)) + ((SenderName_1 == null) ? "" : ", @SenderName = " + Utils.valNull(SenderName_1, false)) + ((SenderId_1 == null) ? "" : ", @SenderId = " + Utils.valNull(SenderId_1, false)) + ((!SenderFK_1.HasValue) ? "" : ", @CustomerBankAccountSenderFK = " + Utils.valNull(SenderFK_1.ToString(), true)) + ((!SenderFK_2.HasValue) ? "" : ", @CustomerBankAccountSenderFK_2 = " + Utils.valNull(SenderFK_2.ToString(), true));
		}
		#endif
	}
}
