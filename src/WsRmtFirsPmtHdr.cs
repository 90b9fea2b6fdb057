using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtFirsPmtHdr", Schema = "dbo")]
	public partial class WsRmtFirsPmtHdr 
	{
		public WsRmtFirsPmtHdr()
		{
		}
		//------------------
		//SPROC name
		//------------------
		static string _SysDataSP = "tbWsRmtFirsPmtHdrSelect";
	

		#region Parameters (Columns)

		public string _ModelName { get { return "WsRmtFirsPmtHdr"; } }
		public string _TableName { get { return "tbWsRmtFirsPmtHdr"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbWsRmtFirsPmtHdr"; } }

	
		//
		//bqFgv8TPkucQi0dDOXbgsns62toZYCZeK0Txe/WHyDU=  '[dbo].[tbWsRmtFirsPmtHdr].[EntryID]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		//
		//PubRGXGIDY6HPm8vVI0QABKY2IFzjUrNZlw2A2sJjiLFU=  '[dbo].[tbWsRmtFirsPmtHdr].[WsRmtGatewayFunctionsFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _WsRmtGatewayFunctionsFK;
		//
		//YQNXZP++ESXqtnG4/wA7GaUkr5U6QNKIbP../alb81M=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_ID]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_ID;
		//
		//RMRxJQOGJrjmkY3Af9vSeqYirH1JSercjvn/41n27xM=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_TS]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_TS;
		//
		//wwFtJwzC/n3KA8VWCdM1vw2yMkeVzkcXzzX1WQFEwWk=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_HASH]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_HASH;
		//
		//p4Ie6rqtJYmns2AjM71ypdrkTwZKEmjUlbasEMmZEUg=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderName]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderName;
		//
		//p4Ie6rqtJYmns2AjM71ypdNGukBTiCiesUC6Z82MK/0=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderId]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderId;
		//
		//vzSq3Bq+GmN6Xvz5nX8onWrm5Bb3eU5PqWqCAZPv4uU=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SenderFK;
		//
		//WnJ29NKrAmD7fa0yklq6IXBc1vDFxp2xAcPUCH2BuWA=  '[dbo].[tbWsRmtFirsPmtHdr].[CreatedBy]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		//
		//86rR4oLRqbTXSKAhKzGZHvUNWIXuLBViQMVU1WInKA8=  '[dbo].[tbWsRmtFirsPmtHdr].[CreatedOn]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		//
		//eIrMgKVRHnCU7IE0QEChTz3oqXzwVsybvxgAEgFKXBo=  '[dbo].[tbWsRmtFirsPmtHdr].[UpdatedBy]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		//
		//VgF9HZYJmdGX7NuLOItVufljWRiSZFW/ldbzRxBrzgA=  '[dbo].[tbWsRmtFirsPmtHdr].[UpdatedOn]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		//
		//uLmRLy3U/81S8Fv8zA0/zg==  '[dbo].[tbWsRmtFirsPmtHdr].[IsDeleted]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		//
		//cavGpBhwz3BmPvk0Ddp2OTvp1uyEKIrdRFfZLTliXhQ=  '[dbo].[tbWsRmtFirsPmtHdr].[SysRowVersion]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		//
		//gpYboCfLz9BS59T19R5NF5nh8fn/0r4Hs1qM3zXTutw=  '[dbo].[tbWsRmtFirsPmtHdr].[SysRef]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		//
		//QBPSPnHjUib9as9wXWh2s+8VbDVv8gLFGytGyzzchF0=  '[dbo].[tbWsRmtFirsPmtHdr].[IcePaymentFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK;
		//
		//5hgFkEZkSEvrnt8YKVn4nZBD8Q9XctzSVBlybgQ5J9c=  '[dbo].[tbWsRmtFirsPmtHdr].[DateConfirmed]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed;
		//
		//64bEkcZ1KdHkRY9uSHnHi9N5BdqRCMbIX1Qx5Vis4Ag=  '[dbo].[tbWsRmtFirsPmtHdr].[CustomerMandateFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK;
		//
		//oKJOBx66CpVU6q0aW4PV3Q==  '[dbo].[tbWsRmtFirsPmtHdr].[IppFundingAccountFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IppFundingAccountFK;

		#endregion Parameters (Columns)

		# region Related Tables (Parents)

		[ForeignKey("WsRmtGatewayFunctionsFK")]
		[InverseProperty("WsRmtFirsPmtHdrWsRmtGatewayFunctionsFKs")]
		public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK  //ApiTableCalled
		{
			get
			{
				return WsRmtGatewayFunctionsFK < 1 ? null : _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK??( _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID=" + WsRmtGatewayFunctionsFK).FirstOrDefault());
			}
		}//PubUqACxAGGrJlTruh3szbTmaKK7yeWqKHw23ZPIyyUMIE=  bqFgv8TPkucQi0dDOXbgsns62toZYCZeK0Txe\WHyDU=
		private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
		
		

		[ForeignKey("SenderFK")]
		[InverseProperty("WsRmtFirsPmtHdrSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK  //ApiTableCalled
		{
			get
			{
				return SenderFK < 1 ? null : _CustomerBankAccountSenderFK??( _CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK).FirstOrDefault());
			}
		}//PubCMq2H4sjDENOolf6mfgfjmyjfiXkVSYI06q/ZNAPNeA=  vzSq3Bq+GmN6Xvz5nX8onWrm5Bb3eU5PqWqCAZPv4uU=
		private CustomerBankAccount _CustomerBankAccountSenderFK;
		
		

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsRmtFirsPmtHdrIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK  //ApiTableCalled
		{
			get
			{
				return !IcePaymentFK.HasValue ? null : _IcePaymentIcePaymentFK??( _IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK).FirstOrDefault());
			}
		}//PubCMq2H4sjDENOolf6mfgfjmyjfiXkVSYI06q/ZNAPNeA=  QBPSPnHjUib9as9wXWh2s+8VbDVv8gLFGytGyzzchF0=
		private IcePayment _IcePaymentIcePaymentFK;
		
		

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsRmtFirsPmtHdrCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK  //ApiTableCalled
		{
			get
			{
				return !CustomerMandateFK.HasValue ? null : _CustomerMandateCustomerMandateFK??( _CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK).FirstOrDefault());
			}
		}//NtspQFUNY8QfG9Vr2q2VngkEaXoLF5fkWiV/XOs0hZg=  64bEkcZ1KdHkRY9uSHnHi9N5BdqRCMbIX1Qx5Vis4Ag=
		private CustomerMandate _CustomerMandateCustomerMandateFK;
		
		

		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("WsRmtFirsPmtHdrIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK  //ApiTableCalled
		{
			get
			{
				return !IppFundingAccountFK.HasValue ? null : _IppFundingAccountIppFundingAccountFK??( _IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK).FirstOrDefault());
			}
		}//QDt7/tRUrykJmNiIKbfd7+BoPtK788FcT9Y7qTpO3Mk=  oKJOBx66CpVU6q0aW4PV3Q==
		private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
		
		


		#endregion Related Tables (Parents)

		#region Property for Output, all FieldNames from Table

		//
		//wnv7PA849Mom1Y+s/2lW/w==  [dbo].[tbWsRmtFirsPmtHdr].[EntryID]
		//PubRGXGIDY6HPm8vVI0QABKY2IFzjUrNZlw2A2sJjiLFU=  '[dbo].[tbWsRmtFirsPmtHdr].[WsRmtGatewayFunctionsFK]
		//YQNXZP++ESXqtnG4/wA7GaUkr5U6QNKIbP../alb81M=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_ID]
		//RMRxJQOGJrjmkY3Af9vSeqYirH1JSercjvn/41n27xM=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_TS]
		//wwFtJwzC/n3KA8VWCdM1vw2yMkeVzkcXzzX1WQFEwWk=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_HASH]
		//p4Ie6rqtJYmns2AjM71ypdrkTwZKEmjUlbasEMmZEUg=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderName]
		//p4Ie6rqtJYmns2AjM71ypdNGukBTiCiesUC6Z82MK/0=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderId]
		//vzSq3Bq+GmN6Xvz5nX8onWrm5Bb3eU5PqWqCAZPv4uU=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderFK]
		//WnJ29NKrAmD7fa0yklq6IXBc1vDFxp2xAcPUCH2BuWA=  '[dbo].[tbWsRmtFirsPmtHdr].[CreatedBy]
		//86rR4oLRqbTXSKAhKzGZHvUNWIXuLBViQMVU1WInKA8=  '[dbo].[tbWsRmtFirsPmtHdr].[CreatedOn]
		//eIrMgKVRHnCU7IE0QEChTz3oqXzwVsybvxgAEgFKXBo=  '[dbo].[tbWsRmtFirsPmtHdr].[UpdatedBy]
		//VgF9HZYJmdGX7NuLOItVufljWRiSZFW/ldbzRxBrzgA=  '[dbo].[tbWsRmtFirsPmtHdr].[UpdatedOn]
		//uLmRLy3U/81S8Fv8zA0/zg==  '[dbo].[tbWsRmtFirsPmtHdr].[IsDeleted]
		//cavGpBhwz3BmPvk0Ddp2OTvp1uyEKIrdRFfZLTliXhQ=  '[dbo].[tbWsRmtFirsPmtHdr].[SysRowVersion]
		//gpYboCfLz9BS59T19R5NF5nh8fn/0r4Hs1qM3zXTutw=  '[dbo].[tbWsRmtFirsPmtHdr].[SysRef]
		//QBPSPnHjUib9as9wXWh2s+8VbDVv8gLFGytGyzzchF0=  '[dbo].[tbWsRmtFirsPmtHdr].[IcePaymentFK]
		//5hgFkEZkSEvrnt8YKVn4nZBD8Q9XctzSVBlybgQ5J9c=  '[dbo].[tbWsRmtFirsPmtHdr].[DateConfirmed]
		//64bEkcZ1KdHkRY9uSHnHi9N5BdqRCMbIX1Qx5Vis4Ag=  '[dbo].[tbWsRmtFirsPmtHdr].[CustomerMandateFK]
		//oKJOBx66CpVU6q0aW4PV3Q==  '[dbo].[tbWsRmtFirsPmtHdr].[IppFundingAccountFK]
		#endregion Property for Output, all FieldNames from Table

		#region ToString, ToStringJson, QueryString

		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("&", "%26").Replace("?", "%3F").Replace("|", "");
		}
		public string ToStringJson( bool withParents=true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&", "%26").Replace("?", "%3F").Replace("\"", "%27").Replace("+", "%2B").Replace("\r\n", "~");
		}
		public string ToStringUrlParameters( bool withParents=false)
		{
			return	"" +"|"
			+(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "|"  )
			+(WsRmtGatewayFunctionsFK < 1 ? "" : withParents ?  WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "|" :"WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsFK.ToString() + "|"  )
			+(string.IsNullOrEmpty(REQUEST_ID) ? "" : "REQUEST_ID=" + REQUEST_ID + "|"  )
			+(string.IsNullOrEmpty(REQUEST_TS) ? "" : "REQUEST_TS=" + REQUEST_TS + "|"  )
			+(string.IsNullOrEmpty(REQUEST_HASH) ? "" : "REQUEST_HASH=" + REQUEST_HASH + "|"  )
			+(string.IsNullOrEmpty(SenderName) ? "" : "SenderName=" + SenderName + "|"  )
			+(string.IsNullOrEmpty(SenderId) ? "" : "SenderId=" + SenderId + "|"  )
			+(SenderFK < 1 ? "" : withParents ?  CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "|" :"SenderFK=" + SenderFK.ToString() + "|"  )
			+(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "|"  )
			+(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "|"  )
			+(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "|"  )
			+(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "|"  )
			+"IsDeleted="+ IsDeleted.ToString() + "|"
			+"SysRowVersion="+ SysRowVersion.ToString() + "|"
			+(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "|"  )
			+(!IcePaymentFK.HasValue ? "" : withParents ?  IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "|" :"IcePaymentFK=" + IcePaymentFK.ToString() + "|"  )
			+(!DateConfirmed.HasValue ? "" : "DateConfirmed=" + DateConfirmed.ToString() + "|"  )
			+(!CustomerMandateFK.HasValue ? "" : withParents ?  CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "|" :"CustomerMandateFK=" + CustomerMandateFK.ToString() + "|"  )
			+(!IppFundingAccountFK.HasValue ? "" : withParents ?  IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "|" :"IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "|"  )
			+"~";
		}
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("|", "").Replace("~", "").Replace("|", "");
		}
		# endregion ToString, ToStringJson, QueryString

		#region Related Tables (Children)

		public virtual async System.Threading.Tasks.Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsRmtFirsPmtHdrFKs(string sqlFilter="")
		{
			return DTO.CustomerMandateApproval_X( "SELECT * FROM tbCustomerMandateApproval WHERE WsRmtFirsPmtHdrFK="+ EntryID + (sqlFilter==""?"": "~" + sqlFilter));
		}

		public virtual async System.Threading.Tasks.Task<ICollection<WsRmtFirsPmtIn>> WsRmtFirsPmtInWsRmtFirsPmtHdrFKs(string sqlFilter="")
		{
			return DTO.WsRmtFirsPmtIn_X( "SELECT * FROM tbWsRmtFirsPmtIn WHERE WsRmtFirsPmtHdrFK="+ EntryID + (sqlFilter==""?"": "~" + sqlFilter));
		}

		#endregion Related Tables (Children)

		#region Get SP's for EachTable,  ALL(), RowFirst(), RowNext()

		public static string SysDataSP
		{ private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return String.Concat("EXECUTE ", SysDataSP, " @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ",@SysSessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")), ",@inSearch=", Utils.valNull(search), ",@inPageNo=", pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), ",@inPageSize=", pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static string RowFirst(int id, string search = "") { return String.Concat("EXECUTE ", SysDataSP, " @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ",@SysSessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")), ",@inSearch=", Utils.valNull(search), ",@inRowFirst=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static string RowLast(int id, string search = "") { return String.Concat("EXECUTE ", SysDataSP, " @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ",@SysSessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")), ",@inSearch=", Utils.valNull(search), ",@inRowLast=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static string RowPrevious(int id, string search = "") { return String.Concat("EXECUTE ", SysDataSP, " @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ",@SysSessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")), ",@inSearch=", Utils.valNull(search), ",@inRowPrevious=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static string RowNext(int id, string search = "") { return String.Concat("EXECUTE ", SysDataSP, " @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ",@SysSessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")), ",@inSearch=", Utils.valNull(search), ",@inRowNext=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		#endregion Get SP's for EachTable,  ALL(), RowFirst(), RowNext()
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
		public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
		public int? IppFundingAccountFK { get { return _IppFundingAccountFK; } set { _IppFundingAccountFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string REQUEST_HASH { get { return _REQUEST_HASH; } set { _REQUEST_HASH = value; } }
		public string REQUEST_ID { get { return _REQUEST_ID; } set { _REQUEST_ID = value; } }
		public string REQUEST_TS { get { return _REQUEST_TS; } set { _REQUEST_TS = value; } }
		public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
		public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
		public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public int WsRmtGatewayFunctionsFK { get { return _WsRmtGatewayFunctionsFK; } set { _WsRmtGatewayFunctionsFK = value; } }
	}
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtFirsPmtHdr_Search
    {
		//
		//s/udM+GzUxVwWH4kNiAmog==  '[dbo].[tbWsRmtFirsPmtHdr].[EntryID]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		//
		//PubRGXGIDY6HPm8vVI0QABKY2IFzjUrNZlw2A2sJjiLFU=  '[dbo].[tbWsRmtFirsPmtHdr].[WsRmtGatewayFunctionsFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _WsRmtGatewayFunctionsFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _WsRmtGatewayFunctionsFK_2;
		//
		//WfWK2TwAinIvE0r1UgQzIxwJaOaPAo6ReeeI2bj9Wzc=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_ID]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_ID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_ID_2;
		//
		//i+jht6Cf81ZZ4i5WgCs9NooPtAY3Yd/70n9dVsvxyts=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_TS]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_TS_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_TS_2;
		//
		//jaAHLWc3JzXLBLvPf7528tR0Zv4AfZ7q/6VxDC4BPCw=  '[dbo].[tbWsRmtFirsPmtHdr].[REQUEST_HASH]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_HASH_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _REQUEST_HASH_2;
		//
		//W2HG7uFK/fezahcaHdQy7e3s/WuG5MigEQYTecqMc7M=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderName]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderName_2;
		//
		//W2HG7uFK/fezahcaHdQy7eyafh87v+V5mwk3HpqSZ5A=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderId]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderId_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SenderId_2;
		//
		//yyxY7gIEuwYiTDUREf5IyCHS3pc0Q71vK5klmfml5NQ=  '[dbo].[tbWsRmtFirsPmtHdr].[SenderFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SenderFK_2;
		//
		//IByrI8ZBIQuhk0hj2KJ5mnL6W9fDxlVSQ82hHjcBXSY=  '[dbo].[tbWsRmtFirsPmtHdr].[CreatedBy]
		//
		//Zv7u9PhQKS/U2gwKTGIzJON4t9/gLYprXFrIgzndqX8=  '[dbo].[tbWsRmtFirsPmtHdr].[CreatedOn]
		//
		//oRRis+UEXFiJfGQCV9hQnqDm0U9mPLyqI5tfEAqGLIs=  '[dbo].[tbWsRmtFirsPmtHdr].[UpdatedBy]
		//
		//02Id4QcDAHr3y2KRqN1kFsv+sZlfH2U/GmtWbk67Mdw=  '[dbo].[tbWsRmtFirsPmtHdr].[UpdatedOn]
		//
		//S0i4RKVCB26dwex/aSuBkYSMTAwzk5slDe9eJazCbbY=  '[dbo].[tbWsRmtFirsPmtHdr].[IsDeleted]
		//
		//j0AZpNCSJcEI1pfw3olHchVIFCZ1fke3qoPmpghafIM=  '[dbo].[tbWsRmtFirsPmtHdr].[SysRowVersion]
		//
		//eECMvt/IlQdvSclfkQ/dTTDsnjy9vxHo87ai0aGxFaM=  '[dbo].[tbWsRmtFirsPmtHdr].[SysRef]
		//
		//iUvsFu+Mv07HipoY/uptCsYao9ioolt4VmrTgUMD3to=  '[dbo].[tbWsRmtFirsPmtHdr].[IcePaymentFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK_2;
		//
		///3/LLJ/B6alzsOKB2Cx3EOsVrCrDMjWfN98V94Bcuuc=  '[dbo].[tbWsRmtFirsPmtHdr].[DateConfirmed]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed_2;
		//
		//jHsXvOvYpBVSv8Vup5qngD3YRRTmAjlHQ4TJoYCxwaw=  '[dbo].[tbWsRmtFirsPmtHdr].[CustomerMandateFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK_2;
		//
		//6w+dhpxnclfsXyZHlasGmgPtn8HqUCynhAXbYv7ugy0=  '[dbo].[tbWsRmtFirsPmtHdr].[IppFundingAccountFK]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IppFundingAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IppFundingAccountFK_2;
    	private string _SysDataSP = "tbWsRmtFirsPmtHdrSelect";

		public string SysDataSP
		{ private get { return _SysDataSP; } set { _SysDataSP = value; } }
    	
    	#if REPEAT // built in WsRmtFirsPmtHdr_Search.cs
    	public string Search()
    	{
			return "EXECUTE " + this.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"NULL")            
				 		+ ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) 
				 		+ "" + (this.EntryID_1.HasValue ?",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),isExp: true): "")
				 		+ "" + (!this.EntryID_2.HasValue ?"" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),isExp: true))
				 		+ "" + (!this.WsRmtGatewayFunctionsFK_1.HasValue ?"" : ",@WsRmtGatewayFunctionsFK_1=" + Utils.valNull(this.WsRmtGatewayFunctionsFK_1.ToString(),isExp: true))
				 		+ "" + (!this.WsRmtGatewayFunctionsFK_2.HasValue ?"" : ",@WsRmtGatewayFunctionsFK_2=" + Utils.valNull(this.WsRmtGatewayFunctionsFK_2.ToString(),isExp: true))
				 		+ "" + (this.REQUEST_ID_1 == null ? "" : ",@REQUEST_ID_1=" + Utils.valNull(this.REQUEST_ID_1))
				 		+ "" + (this.REQUEST_TS_1 == null ? "" : ",@REQUEST_TS_1=" + Utils.valNull(this.REQUEST_TS_1))
				 		+ "" + (this.REQUEST_HASH_1 == null ? "" : ",@REQUEST_HASH_1=" + Utils.valNull(this.REQUEST_HASH_1))
				 		+ "" + (this.SenderName_1 == null ? "" : ",@SenderName_1=" + Utils.valNull(this.SenderName_1))
				 		+ "" + (this.SenderId_1 == null ? "" : ",@SenderId_1=" + Utils.valNull(this.SenderId_1))
				 		+ "" + (!this.SenderFK_1.HasValue ?"" : ",@SenderFK_1=" + Utils.valNull(this.SenderFK_1.ToString(),isExp: true))
				 		+ "" + (!this.SenderFK_2.HasValue ?"" : ",@SenderFK_2=" + Utils.valNull(this.SenderFK_2.ToString(),isExp: true))
				 		+ "" + (!this.IcePaymentFK_1.HasValue ?"" : ",@IcePaymentFK_1=" + Utils.valNull(this.IcePaymentFK_1.ToString(),isExp: true))
				 		+ "" + (!this.IcePaymentFK_2.HasValue ?"" : ",@IcePaymentFK_2=" + Utils.valNull(this.IcePaymentFK_2.ToString(),isExp: true))
				 		+ "" + (!this.DateConfirmed_1.HasValue ?"" : ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_1)))
				 		+ "" + (!this.DateConfirmed_2.HasValue ?"" : ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_2)))
				 		+ "" + (!this.CustomerMandateFK_1.HasValue ?"" : ",@CustomerMandateFK_1=" + Utils.valNull(this.CustomerMandateFK_1.ToString(),isExp: true))
				 		+ "" + (!this.CustomerMandateFK_2.HasValue ?"" : ",@CustomerMandateFK_2=" + Utils.valNull(this.CustomerMandateFK_2.ToString(),isExp: true))
				 		+ "" + (!this.IppFundingAccountFK_1.HasValue ?"" : ",@IppFundingAccountFK_1=" + Utils.valNull(this.IppFundingAccountFK_1.ToString(),isExp: true))
				 		+ "" + (!this.IppFundingAccountFK_2.HasValue ?"" : ",@IppFundingAccountFK_2=" + Utils.valNull(this.IppFundingAccountFK_2.ToString(),isExp: true))
					;
    	}
    	#endif
    }
}
