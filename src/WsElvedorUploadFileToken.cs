namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;
	using ErpWeb.Services.MyCode;
	using System.Runtime.CompilerServices;

	[Table("tbWsElvedorUploadFileToken", Schema = "dbo")]
	public partial class WsElvedorUploadFileToken
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _WsElvedorApiFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BatchId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Accesscode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Username;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Password;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Token;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Hash;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Responsecode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Responsedesc;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _SenderFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IcePaymentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateConfirmed;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerMandateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IppFundingAccountFK;
		private WsElvedorApi _WsElvedorApiWsElvedorApiFK;
		private CustomerBankAccount _CustomerBankAccountSenderFK;
		private IcePayment _IcePaymentIcePaymentFK;
		private CustomerMandate _CustomerMandateCustomerMandateFK;
		private IppFundingAccount _IppFundingAccountIppFundingAccountFK;

		public WsElvedorUploadFileToken()
		{
		}

		public string _ModelName { get { return "WsElvedorUploadFileToken"; } }
		public string _TableName { get { return "tbWsElvedorUploadFileToken"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbWsElvedorUploadFileToken"; } }

		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("?", "").Replace("#", "").Replace("/", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("#", "").Replace("\"", "'").Replace(";", "").Replace("\r\n","");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
				"?" + ((EntryID >= 1) ? "EntryID=" + EntryID + "/" : "EntryID=/") +
				((WsElvedorApiFK < 1) ? "" : withParents ? "?WsElvedorApiFK=" + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + "/" : "?WsElvedorApiFK=" + WsElvedorApiFK + "/") +
				((String.IsNullOrEmpty(BatchId)) ? "BatchId=/" : "BatchId=" + BatchId + "/") +
				((String.IsNullOrEmpty(Accesscode)) ? "Accesscode=/" : "Accesscode=" + Accesscode + "/") +
				((String.IsNullOrEmpty(Username)) ? "Username=/" : "Username=" + Username + "/") +
				((String.IsNullOrEmpty(Password)) ? "Password=/" : "Password=******/") +
				((String.IsNullOrEmpty(Token)) ? "Token=/" : "Token=" + Token + "/") +
				((String.IsNullOrEmpty(Hash)) ? "Hash=/" : "Hash=" + Hash + "/") +
				((String.IsNullOrEmpty(Responsecode)) ? "Responsecode=/" : "Responsecode=" + Responsecode + "/") +
				((String.IsNullOrEmpty(Responsedesc)) ? "Responsedesc=/" : "Responsedesc=" + Responsedesc + "/") +
				((SenderFK < 1) ? "" : withParents ? "?SenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "/" : "?SenderFK=" + SenderFK + "/") +
				((!CreatedBy.HasValue) ? "CreatedBy=/" : "CreatedBy=" + CreatedBy + "/") +
				((!CreatedOn.HasValue) ? "CreatedOn=/" : "CreatedOn=" + CreatedOn + "/") +
				((!UpdatedBy.HasValue) ? "UpdatedBy=/" : "UpdatedBy=" + UpdatedBy + "/") +
				((!UpdatedOn.HasValue) ? "UpdatedOn=/" : "UpdatedOn=" + UpdatedOn + "/") +
				"IsDeleted=" + IsDeleted +
				"/" + "SysRowVersion=" + SysRowVersion + "/" +
				((string.IsNullOrEmpty(SysRef)) ? "SysRef=/" : "SysRef=" + SysRef + "/") +
				((!IcePaymentFK.HasValue) ? "" : withParents ? "?IcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "/" : "?IcePaymentFK=" + IcePaymentFK + "/") +
				((!DateConfirmed.HasValue) ? "DateConfirmed=/" : "DateConfirmed=" + DateConfirmed + "/") +
				((!CustomerMandateFK.HasValue) ? "" : withParents ? "?CustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "/" : "?CustomerMandateFK=" + CustomerMandateFK + "/") +
				((!IppFundingAccountFK.HasValue) ? "" : withParents ? "?IppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "/" : "?IppFundingAccountFK=" + IppFundingAccountFK + "/") +
				"/";
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("?", "").Replace("/", "").Replace("/", "");
		}

		public virtual async Task<System.Collections.Generic.ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsElvedorUploadFileTokenFKs(string sqlFilter = "")
		{
			return await DTO.CustomerMandateApproval("SELECT * FROM [dbo].[tbCustomerMandateApproval] WHERE WsElvedorUploadFileTokenFK = " + this.EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}

		public virtual async Task<System.Collections.Generic.ICollection<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenFKs(string sqlFilter = "")
		{
			return await DTO.WsElvedorUploadFileTokenTrans("SELECT * FROM [dbo].[tbWsElvedorUploadFileTokenTrans] WHERE WsElvedorUploadFileTokenFK = " + this.EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}

		[ForeignKey("WsElvedorApiFK")]
		[InverseProperty("WsElvedorUploadFileTokenWsElvedorApiFKs")]
		public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
		{
			get
			{
				if (this.WsElvedorApiFK < 1) return null;
				return _WsElvedorApiWsElvedorApiFK ?? (_WsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + this.WsElvedorApiFK).FirstOrDefault());
			}
		}

		[ForeignKey("SenderFK")]
		[InverseProperty("WsElvedorUploadFileTokenSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{
			get
			{
				if (this.SenderFK < 1) return null;
				return _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.SenderFK).FirstOrDefault());
			}
		}

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsElvedorUploadFileTokenIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				if (!this.IcePaymentFK.HasValue) return null;
				return _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + this.IcePaymentFK).FirstOrDefault());
			}
		}

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsElvedorUploadFileTokenCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				if (!this.CustomerMandateFK.HasValue) return null;
				return _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + this.CustomerMandateFK).FirstOrDefault());
			}
		}

		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("WsElvedorUploadFileTokenIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				if (!this.IppFundingAccountFK.HasValue) return null;
				return _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID = " + this.IppFundingAccountFK).FirstOrDefault());
			}
		}

		static string _SysDataSP = "zSysData_Get";
		public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @Action = 'X', @SessionUserFK = " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @PageName = " + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Action = 'ROWFIRST', @SessionUserFK = " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @PageName = " + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Action = 'ROWLAST', @SessionUserFK = " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @PageName = " + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Action = 'ROWPREVIOUS', @SessionUserFK = " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @PageName = " + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Action = 'ROWNEXT', @SessionUserFK = " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @PageName = " + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Accesscode { get { return _Accesscode; } set { _Accesscode = value; } }
		public string BatchId { get { return _BatchId; } set { _BatchId = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
		public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string Hash { get { return _Hash; } set { _Hash = value; } }
		public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
		public int? IppFundingAccountFK { get { return _IppFundingAccountFK; } set { _IppFundingAccountFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Password { get { return _Password; } set { _Password = value; } }
		public string Responsecode { get { return _Responsecode; } set { _Responsecode = value; } }
		public string Responsedesc { get { return _Responsedesc; } set { _Responsedesc = value; } }
		public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public string Token { get { return _Token; } set { _Token = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string Username { get { return _Username; } set { _Username = value; } }
		public int WsElvedorApiFK { get { return _WsElvedorApiFK; } set { _WsElvedorApiFK = value; } }
	}

	public partial class WsElvedorUploadFileToken_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsElvedorApiFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BatchId_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Accesscode_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Username_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Password_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Token_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Hash_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Responsecode_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Responsedesc_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _SenderFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IcePaymentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateConfirmed_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerMandateFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IppFundingAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsElvedorApiFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BatchId_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Accesscode_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Username_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Password_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Token_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Hash_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Responsecode_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Responsedesc_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _SenderFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IcePaymentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateConfirmed_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerMandateFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IppFundingAccountFK_2;

		string _SysDataSP = "zSysData_Get";
		#if REPEAT // built in WsElvedorUploadFileToken_Search.cs
		public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
		#endif
		public string Search()
		{
			return "EXEC " + SysDataSP + " @Action = 'X', @SessionUserFK = " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(WsElvedorApiFK_1 == null ? "" : ", @WsElvedorApiFK_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true)) +
				(WsElvedorApiFK_2 == null ? "" : ", @WsElvedorApiFK_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true)) +
				(BatchId_1 == null ? "" : ", @BatchId_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) +
				(Accesscode_1 == null ? "" : ", @Accesscode_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Accesscode_1, false)) +
				(Username_1 == null ? "" : ", @Username_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) +
				(Password_1 == null ? "" : ", @Password_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)) +
				(Token_1 == null ? "" : ", @Token_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Token_1, false)) +
				(Hash_1 == null ? "" : ", @Hash_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) +
				(Responsecode_1 == null ? "" : ", @Responsecode_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) +
				(Responsedesc_1 == null ? "" : ", @Responsedesc_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) +
				(SenderFK_1 == null ? "" : ", @SenderFK_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) +
				(SenderFK_2 == null ? "" : ", @SenderFK_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) +
				(IcePaymentFK_1 == null ? "" : ", @IcePaymentFK_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) +
				(IcePaymentFK_2 == null ? "" : ", @IcePaymentFK_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) +
				(DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) +
				(DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) +
				(CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
				(CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
				(IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1 = " + global::ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) +
				(IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2 = " + global::ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true));
		}
	}
}
