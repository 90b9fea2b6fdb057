using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace  ErpWeb.Services.Models {
    [Table("tbWsUnityAccountBalance", Schema = "dbo")]
    public partial class WsUnityAccountBalance    {
	
        #region  Properties of {WsUnityAccountBalance.cs}
        

		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int _WsUnityApiFK;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int _CustomerBankAccountFK;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _AccountNumber;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime _RequestDate;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _ResponseCode;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrBalance;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _Currency;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrBookBalance;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime _ResponseDate;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _SysRef;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrBalance;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrBookBalance;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrAvailableBalance;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrAvailableBalance;
    #endregion

        public  WsUnityAccountBalance() {}
		static string _SysDataSP = "Sys_Data";
		public string _ModelName {
get { return "WsUnityAccountBalance" ;}
		}
		public string _TableName {
get { return "tbWsUnityAccountBalance";}
		}
		public string _SelectSQL {
get { return "SELECT *, {BeforeUpdate: AC_Click|AddOns/mdlGlWsUnityAccountBalance.|TO__FLD|tbWsUnityAccountBalance/WsUnityAccountBalance}";}
		}
		public override string ToString() {
			return ToStringUrlParameters().Replace("=true", "=1").Replace("=false", "=0").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("=true", "=1").Replace("=false", "=0").Replace("&", ", ").Replace("=", ": ").Replace("?", "{`");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return "?EntryID" + (EntryID < 1 ? "" : "="+ EntryID.ToString()) + "&" +
( WsUnityApiFK < 1 ? "" : withParents ? "WsUnityApiFK=" + WsUnityApiWsUnityApiFK.ToStringUrlParameters(withParents) +"&" : 
"WsUnityApiFK="+ WsUnityApiFK.ToString() + "&") +
( CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) +"&" : 
"CustomerBankAccountFK="+ CustomerBankAccountFK.ToString() + "&") +
 (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber="+ AccountNumber + "&") +
 "RequestDate="+ RequestDate.ToString() + "&" +
 (string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode="+ ResponseCode + "&") +
 (!DrBalance.HasValue ? "" : "DrBalance="+ DrBalance.ToString() + "&") +
 (string.IsNullOrEmpty(Currency) ? "" : "Currency="+ Currency + "&") +
 (!DrBookBalance.HasValue ? "" : "DrBookBalance="+ DrBookBalance.ToString() + "&") +
 "ResponseDate="+ ResponseDate.ToString() + "&" +
 (!CreatedBy.HasValue ? "" : "CreatedBy="+ CreatedBy.ToString() + "&") +
 (!CreatedOn.HasValue ? "" : "CreatedOn="+ CreatedOn.ToString() + "&") +
 (!UpdatedBy.HasValue ? "" : "UpdatedBy="+ UpdatedBy.ToString() + "&") +
 (!UpdatedOn.HasValue ? "" : "UpdatedOn="+ UpdatedOn.ToString() + "&") +
"IsDeleted="+ IsDeleted.ToString() + "&" +
"SysRowVersion="+ SysRowVersion.ToString() + "&" +
 (string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+ SysRef + "&") +
 (!CrBalance.HasValue ? "" : "CrBalance="+ CrBalance.ToString() + "&") +
 (!CrBookBalance.HasValue ? "" : "CrBookBalance="+ CrBookBalance.ToString() + "&") +
 (!DrAvailableBalance.HasValue ? "" : "DrAvailableBalance="+ DrAvailableBalance.ToString() + "&") +
 (!CrAvailableBalance.HasValue ? "" : "CrAvailableBalance="+ CrAvailableBalance.ToString() + "&") +
"?";
		}
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?EntryID", "").Replace("?", "").Replace("&", "");
		}

		
		[ForeignKey("WsUnityApiFK")]
		[InverseProperty("WsUnityAccountBalanceWsUnityApiFKs")]
		public virtual WsUnityApi WsUnityApiWsUnityApiFK { get { 
			if (WsUnityApiFK >= 1) {
				return _WsUnityApiWsUnityApiFK ?? (_WsUnityApiWsUnityApiFK = DTO.WsUnityApi_X("SELECT * FROM tbWsUnityApi WHERE EntryID=" + WsUnityApiFK.ToString()).FirstOrDefault()); 
			} else return null; 
		} }
		
		WsUnityApi _WsUnityApiWsUnityApiFK;
		
		
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("WsUnityAccountBalanceCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { 
			if (CustomerBankAccountFK >= 1) {
				return _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault()); 
			} else return null; 
		} }
		
		CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		
		
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + SysDataSP + ".WsUnityAccountBalance_All @EntryID= " + GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
 		}
		public static string RowFirst(int id, string search = "") {
			return "Exec " + SysDataSP + ".WsUnityAccountBalance_All @EntryID= " + GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowLast(int id, string search = "") {
			return "Exec " + SysDataSP + ".WsUnityAccountBalance_All @EntryID= " + GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + valNull(search) + ", @rowLast=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowPrevious(int id, string search = "") {
			return "Exec " + SysDataSP + ".WsUnityAccountBalance_All @EntryID= " + GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + valNull(search) + ", @rowPrevious=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowNext(int id, string search = "") {
			return "Exec " + SysDataSP + ".WsUnityAccountBalance_All @EntryID= " + GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + valNull(search) + ", @rowNext=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
		public decimal? CrAvailableBalance { get { return _CrAvailableBalance; } set { _CrAvailableBalance = value; } }
		public decimal? CrBalance { get { return _CrBalance; } set { _CrBalance = value; } }
		public decimal? CrBookBalance { get { return _CrBookBalance; } set { _CrBookBalance = value; } }
		public string Currency { get { return _Currency; } set { _Currency = value; } }
		public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
		public decimal? DrAvailableBalance { get { return _DrAvailableBalance; } set { _DrAvailableBalance = value; } }
		public decimal? DrBalance { get { return _DrBalance; } set { _DrBalance = value; } }
		public decimal? DrBookBalance { get { return _DrBookBalance; } set { _DrBookBalance = value; } }
		public DateTime RequestDate { get { return _RequestDate; } set { _RequestDate = value; } }
		public string ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
		public DateTime ResponseDate { get { return _ResponseDate; } set { _ResponseDate = value; } }
		public int WsUnityApiFK { get { return _WsUnityApiFK; } set { _WsUnityApiFK = value; } }
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsUnityAccountBalance_Search {


        #region  Properties of {WsUnityAccountBalance_Search.cs}

        
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _WsUnityApiFK_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _WsUnityApiFK_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _CustomerBankAccountFK_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private int? _CustomerBankAccountFK_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _AccountNumber_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _AccountNumber_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime? _RequestDate_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime? _RequestDate_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _ResponseCode_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _ResponseCode_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrBalance_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrBalance_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _Currency_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private string _Currency_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrBookBalance_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrBookBalance_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime? _ResponseDate_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private DateTime? _ResponseDate_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrBalance_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrBalance_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrBookBalance_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrBookBalance_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrAvailableBalance_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _DrAvailableBalance_2;
		
		
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrAvailableBalance_1;
		[DebuggerBrowsable( DebuggerBrowsableState.Never)]
		private decimal? _CrAvailableBalance_2;
    #endregion

		private string _SysDataSP = "Sys_Data";

		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		#if REPEAT // built in WsUnityAccountBalance_Search.cs
		public string Search() {
			return "Exec " + SysDataSP + ".WsUnityAccountBalance_Search @EntryID= " + GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +(!EntryID_1.HasValue ? "": ", @EntryID_1=" + valNull(EntryID_1.ToString(), true)) +(!EntryID_2.HasValue ? "": ", @EntryID_2=" + valNull(EntryID_2.ToString(), true)) +(!WsUnityApiFK_1.HasValue ? "": ", @WsUnityApiFK_1=" + valNull(WsUnityApiFK_1.ToString(), true)) +(!WsUnityApiFK_2.HasValue ? "": ", @WsUnityApiFK_2=" + valNull(WsUnityApiFK_2.ToString(), true)) +(!CustomerBankAccountFK_1.HasValue ? "": ", @CustomerBankAccountFK_1=" + valNull(CustomerBankAccountFK_1.ToString(), true)) +(!CustomerBankAccountFK_2.HasValue ? "": ", @CustomerBankAccountFK_2=" + valNull(CustomerBankAccountFK_2.ToString(), true)) +(AccountNumber_1==null ? "": ", @AccountNumber_1=" + valNull(AccountNumber_1)) +(!RequestDate_1.HasValue ? "": ", @RequestDate_1=" + valNull(Utils.ToDateString(RequestDate_1))) +(!RequestDate_2.HasValue ? "": ", @RequestDate_2=" + valNull(Utils.ToDateString(RequestDate_2))) +(ResponseCode_1==null ? "": ", @ResponseCode_1=" + valNull(ResponseCode_1)) +(!DrBalance_1.HasValue ? "": ", @DrBalance_1=" + valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!DrBalance_2.HasValue ? "": ", @DrBalance_2=" + valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(Currency_1==null ? "": ", @Currency_1=" + valNull(Currency_1)) +(!DrBookBalance_1.HasValue ? "": ", @DrBookBalance_1=" + valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!DrBookBalance_2.HasValue ? "": ", @DrBookBalance_2=" + valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!ResponseDate_1.HasValue ? "": ", @ResponseDate_1=" + valNull(Utils.ToDateString(ResponseDate_1))) +(!ResponseDate_2.HasValue ? "": ", @ResponseDate_2=" + valNull(Utils.ToDateString(ResponseDate_2))) +(!CrBalance_1.HasValue ? "": ", @CrBalance_1=" + valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!CrBalance_2.HasValue ? "": ", @CrBalance_2=" + valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!CrBookBalance_1.HasValue ? "": ", @CrBookBalance_1=" + valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!CrBookBalance_2.HasValue ? "": ", @CrBookBalance_2=" + valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!DrAvailableBalance_1.HasValue ? "": ", @DrAvailableBalance_1=" + valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!DrAvailableBalance_2.HasValue ? "": ", @DrAvailableBalance_2=" + valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!CrAvailableBalance_1.HasValue ? "": ", @CrAvailableBalance_1=" + valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +(!CrAvailableBalance_2.HasValue ? "": ", @CrAvailableBalance_2=" + valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
		#endif
	}
} // NameSpace
