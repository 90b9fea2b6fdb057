using System.Linq;
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbWsUbnAccountStmtTrans", Schema = "dbo")]
	public partial class  WsUbnAccountStmtTrans
	{
		#if REPEAT // built in WsUbnAccountStmtTrans.Mapped.cs
		public  WsUbnAccountStmtTrans () {}
		#endif

		#if REPEAT // built in WsUbnAccountStmtTrans.Mapped.cs
		public string _ModelName { get { return "WsUbnAccountStmtTrans"; } }
		public string _TableName { get { return "tbWsUbnAccountStmtTrans"; } }
		public string _SelectSQL { get { return "SELECT * FROM vWsUbnAccountStmtTrans"; } }
		#endif

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID = 0;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _WsUbnAccountStmtFK = 0;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _RefNo = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Lodgement = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Withdraw = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Narration = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _TxnDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _ValueDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _xrownumber = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _DrXybalance = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankSortcode = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankAccountNumber = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyEmailCsv = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyPhoneCsv = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted = false;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion = 0;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BankUniqueID = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _TransPartyBankAccountFK = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _CrXybalance = null;
		
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&","&&").Replace("?","??").Replace("&","");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&","&&").Replace("?","??").Replace("@","\"\"").Replace("\n","").Replace("\r","");
		}

		#if REPEAT // built in WsUbnAccountStmtTrans.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			string result = "?";
			result += EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&";
			result += WsUbnAccountStmtFK < 1 ? "" : withParents ? "WsUbnAccountStmtFK=" + WsUbnAccountStmtWsUbnAccountStmtFK.ToStringUrlParameters(withParents) + "&" : "WsUbnAccountStmtFK=" + WsUbnAccountStmtFK.ToString() + "&";
			result += string.IsNullOrEmpty(RefNo) ? "RefNo=&" : "RefNo=" + RefNo + "&";
			result += !Lodgement.HasValue ? "Lodgement=&" : "Lodgement=" + Lodgement.ToString() + "&";
			result += !Withdraw.HasValue ? "Withdraw=&" : "Withdraw=" + Withdraw.ToString() + "&";
			result += string.IsNullOrEmpty(Narration) ? "Narration=&" : "Narration=" + Narration + "&";
			result += "TxnDate=" + TxnDate.ToString() + "&";
			result += "ValueDate=" + ValueDate.ToString() + "&";
			result += !xrownumber.HasValue ? "xrownumber=&" : "xrownumber=" + xrownumber.ToString() + "&";
			result += !DrXybalance.HasValue ? "DrXybalance=&" : "DrXybalance=" + DrXybalance.ToString() + "&";
			result += string.IsNullOrEmpty(TransPartyBankSortcode) ? "TransPartyBankSortcode=&" : "TransPartyBankSortcode=" + TransPartyBankSortcode + "&";
			result += string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "TransPartyBankAccountNumber=&" : "TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "&";
			result += string.IsNullOrEmpty(TransPartyEmailCsv) ? "TransPartyEmailCsv=&" : "TransPartyEmailCsv=" + TransPartyEmailCsv + "&";
			result += string.IsNullOrEmpty(TransPartyPhoneCsv) ? "TransPartyPhoneCsv=&" : "TransPartyPhoneCsv=" + TransPartyPhoneCsv + "&";
			result += !CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&";
			result += !CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&";
			result += !UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
			result += !UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
			result += "IsDeleted=" + IsDeleted.ToString() + "&";
			result += "SysRowVersion=" + SysRowVersion.ToString() + "&";
			result += string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&";
			result += string.IsNullOrEmpty(BankUniqueID) ? "BankUniqueID=&" : "BankUniqueID=" + BankUniqueID + "&";
			result += !TransPartyBankAccountFK.HasValue ? "" : withParents ? "TransPartyBankAccountFK=" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&" : "TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "&";
			result += !CrXybalance.HasValue ? "CrXybalance=&" : "CrXybalance=" + CrXybalance.ToString() + "&";
			result += ".";
			return result;
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace(".","").Replace("&","");
		}


		#if REPEAT // built in WsUbnAccountStmtTrans.Mapped.cs
		[ForeignKey("WsUbnAccountStmtFK")]
		[InverseProperty("WsUbnAccountStmtTransWsUbnAccountStmtFKs")]
		public virtual WsUbnAccountStmt WsUbnAccountStmtWsUbnAccountStmtFK
		{
			get
			{
				return WsUbnAccountStmtFK < 1 ? null : _WsUbnAccountStmtWsUbnAccountStmtFK ?? (_WsUbnAccountStmtWsUbnAccountStmtFK = DTO.WsUbnAccountStmt_X("SELECT * FROM tbWsUbnAccountStmt WHERE EntryID=" + WsUbnAccountStmtFK.ToString()).FirstOrDefault());
			}
		}
		private WsUbnAccountStmt _WsUbnAccountStmtWsUbnAccountStmtFK = null;
		#endif
		
		#if REPEAT // built in WsUbnAccountStmtTrans.Mapped.cs
		[ForeignKey("TransPartyBankAccountFK")]
		[InverseProperty("WsUbnAccountStmtTransTransPartyBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
		{
			get
			{
				return  TransPartyBankAccountFK == null ? null : _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + TransPartyBankAccountFK.ToString()).FirstOrDefault());
			}
		}
		private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK = null;
		#endif
		
		private static string _SysDataSP = "sysdata.spWsUbnAccountStmtTransGet";
		#if REPEAT // built in WsUbnAccountStmtTrans.Mapped.cs
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + "," + Utils.valNull(search) + ",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string  RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + "," + Utils.valNull(search) + ",@RowFirst=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string  RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + "," + Utils.valNull(search) + ",@RowLast=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string  RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + "," + Utils.valNull(search) + ",@RowPrevious=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string  RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + "," + Utils.valNull(search) + ",@RowNext=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


	}

	public partial class WsUbnAccountStmtTrans_Search
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WsUbnAccountStmtFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _RefNo_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Lodgement_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Withdraw_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Narration_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _TxnDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _ValueDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _xrownumber_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _DrXybalance_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankSortcode_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankAccountNumber_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyEmailCsv_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyPhoneCsv_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BankUniqueID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _TransPartyBankAccountFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _CrXybalance_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WsUbnAccountStmtFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _RefNo_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Lodgement_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Withdraw_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Narration_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _TxnDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _ValueDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _xrownumber_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _DrXybalance_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankSortcode_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankAccountNumber_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyEmailCsv_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyPhoneCsv_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BankUniqueID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _TransPartyBankAccountFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _CrXybalance_2;
		private string _SysDataSP = "sysdata.spWsUbnAccountStmtTransGet";
		#if REPEAT // built in WsUbnAccountStmtTrans_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		#if REPEAT // built in WsUbnAccountStmtTrans_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + (EntryID_1 == null ? "": ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "": ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (WsUbnAccountStmtFK_1 == null ? "": ",@WsUbnAccountStmtFK_1=" + Utils.valNull(WsUbnAccountStmtFK_1.ToString(), true)) + (WsUbnAccountStmtFK_2 == null ? "": ",@WsUbnAccountStmtFK_2=" + Utils.valNull(WsUbnAccountStmtFK_2.ToString(), true)) + (RefNo_1 == null ? "": ",@RefNo_1=" + Utils.valNull(RefNo_1, false)) + (Lodgement_1 == null ? "": ",@Lodgement_1=" + Utils.valNull(Lodgement_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Lodgement_2 == null ? "": ",@Lodgement_2=" + Utils.valNull(Lodgement_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Withdraw_1 == null ? "": ",@Withdraw_1=" + Utils.valNull(Withdraw_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Withdraw_2 == null ? "": ",@Withdraw_2=" + Utils.valNull(Withdraw_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Narration_1 == null ? "": ",@Narration_1=" + Utils.valNull(Narration_1, false)) + (TxnDate_1 == null ? "": ",@TxnDate_1=" + Utils.valNull(Utils.ToDateString(TxnDate_1))) + (TxnDate_2 == null ? "": ",@TxnDate_2=" + Utils.valNull(Utils.ToDateString(TxnDate_2))) + (ValueDate_1 == null ? "": ",@ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1))) + (ValueDate_2 == null ? "": ",@ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2))) + (xrownumber_1 == null ? "": ",@xrownumber_1=" + Utils.valNull(xrownumber_1.ToString(), true)) + (xrownumber_2 == null ? "": ",@xrownumber_2=" + Utils.valNull(xrownumber_2.ToString(), true)) + (DrXybalance_1 == null ? "": ",@DrXybalance_1=" + Utils.valNull(DrXybalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrXybalance_2 == null ? "": ",@DrXybalance_2=" + Utils.valNull(DrXybalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TransPartyBankSortcode_1 == null ? "": ",@TransPartyBankSortcode_1=" + Utils.valNull(TransPartyBankSortcode_1, false)) + (TransPartyBankAccountNumber_1 == null ? "": ",@TransPartyBankAccountNumber_1=" + Utils.valNull(TransPartyBankAccountNumber_1, false)) + (TransPartyEmailCsv_1 == null ? "": ",@TransPartyEmailCsv_1=" + Utils.valNull(TransPartyEmailCsv_1, false)) + (TransPartyPhoneCsv_1 == null ? "": ",@TransPartyPhoneCsv_1=" + Utils.valNull(TransPartyPhoneCsv_1, false)) + (BankUniqueID_1 == null ? "": ",@BankUniqueID_1=" + Utils.valNull(BankUniqueID_1, false)) + (TransPartyBankAccountFK_1 == null ? "": ",@TransPartyBankAccountFK_1=" + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true)) + (TransPartyBankAccountFK_2 == null ? "": ",@TransPartyBankAccountFK_2=" + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true)) + (CrXybalance_1 == null ? "": ",@CrXybalance_1=" + Utils.valNull(CrXybalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrXybalance_2 == null ? "": ",@CrXybalance_2=" + Utils.valNull(CrXybalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) ;
		}
		#endif

		
	}


	}
