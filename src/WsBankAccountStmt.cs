/*
 * Maps one row of dbo.tbWsBankAccountStmt and builds text forms and SQL command strings for it.
 * The parent rows behind WsBankApiFK, SenderFK, CustomerMandateFK and IppFundingAccountFK are
 * fetched by id through DTO helpers on first access and cached on the instance. Child transaction
 * rows are fetched again on every call. The static ALL and Row* builders produce "execute"
 * statements for one stored procedure name, which all instances share and which carries the
 * current session's user and session ids. ToString, ToStringJson and ToStringUrl are all
 * ToStringUrlParameters with different character replacements applied afterwards.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbWsBankAccountStmt", Schema = "dbo")]
	public partial class WsBankAccountStmt
	{
		/// <summary>
		/// Leaves every column at its default, so EntryID, WsBankApiFK and SenderFK start at 0 and
		/// all four parent navigation properties return null until the keys are set.
		/// </summary>
		public WsBankAccountStmt()
		{
		}

		/// <summary>
		/// Static, so one assignment through SysDataSP redirects ALL, RowFirst, RowLast,
		/// RowPrevious and RowNext for every instance and every caller.
		/// </summary>
		static string _SysDataSP = "[dbo].[z_Spy_WsBankAccountStmt]";

		#region Model Properties

		public string _ModelName { get { return "WsBankAccountStmt"; } }
		public string _TableName { get { return "tbWsBankAccountStmt"; } }
		/// <summary>
		/// Fixed query over every row and column of the table, with no filter of any kind.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbWsBankAccountStmt"; } }
		/// <summary>
		/// The getter is private, so outside code can replace the procedure name but cannot read it
		/// back.
		/// </summary>
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int _EntryID;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int _WsBankApiFK;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _BatchId;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _CustomerId;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Username;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Password;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _AccountNumber;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _StartDate;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _EndDate;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Hash;


		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime _RequestDate;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Responsecode;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _Responsedesc;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int _SenderFK;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _DateConfirmed;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _CustomerMandateFK;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _IppFundingAccountFK;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _CreatedBy;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int? _UpdatedBy;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		bool _IsDeleted;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		long _SysRowVersion;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string _SysRef;

		/// <summary>
		/// Caches for the lazily loaded parent rows. A null here means either not loaded yet or not
		/// found, and the navigation properties query again in both cases.
		/// </summary>
		WsBankApi _WsBankApiWsBankApiFK;

		CustomerBankAccount _CustomerBankAccountSenderFK;

		CustomerMandate _CustomerMandateCustomerMandateFK;

		IppFundingAccount _IppFundingAccountIppFundingAccountFK;

		#endregion

		#region Model Methods

		/// <summary>
		/// EntryID is an int added to a string, so this is text concatenation. For EntryID 42 and
		/// the default empty filter, DTO.WsBankAccountStmtTrans receives "42". The result is not
		/// cached, so each call goes back through DTO.
		/// </summary>
		public virtual async Task<ICollection<WsBankAccountStmtTrans>> WsBankAccountStmtTransWsBankAccountStmtFKs(string sqlFilter = "") =>
			await DTO.WsBankAccountStmtTrans(EntryID + sqlFilter);

		/// <summary>
		/// Stripping every single quote also removes quotes that belong to field values. After the
		/// 'null' replacement, an empty string field such as "&amp;BatchId=''" ends up as
		/// "&amp;BatchId=".
		/// </summary>
		public override string ToString() =>
			 this.ToStringUrlParameters().Replace("'undefined'", "null").Replace("'null'", "null").Replace("'", "");

		/// <summary>
		/// Defaults withParents to true, so every parent key that is set gets expanded, which can
		/// run a parent query. Quotes are kept, and newlines, carriage returns and tabs are escaped
		/// as \n, \r and \t.
		/// </summary>
		public string ToStringJson(bool withParents = true) =>
			 this.ToStringUrlParameters(withParents).Replace("'undefined'", "null").Replace("'null'", "null").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");

		/// <summary>
		/// Each column becomes "&amp;Name=value". A key below 1 gives "null" for EntryID but an
		/// empty value for WsBankApiFK and SenderFK. Empty strings give '' and the nullable audit
		/// columns give NULL. Password never appears in the output; any non-empty value is written
		/// as '******'. When withParents is true, a set foreign key is replaced by the parent's own
		/// parameter string, and a parent that is not found throws when its ToStringUrlParameters
		/// is called. Dates and IsDeleted use the current culture's default ToString formatting.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) =>
			"&EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + //Entry ID
			"&WsBankApiFK=" + (this.WsBankApiFK < 1 ? "" : withParents ? "" + this.WsBankApiWsBankApiFK.ToStringUrlParameters(withParents) + "" : this.WsBankApiFK.ToString()) + //Auto Created ID
			"&BatchId=" + (string.IsNullOrEmpty(this.BatchId) ? "''" : "'" + this.BatchId + "'") + //Auto Created ID
			"&CustomerId=" + (string.IsNullOrEmpty(this.CustomerId) ? "''" : "'" + this.CustomerId + "'") + //Auto Created ID
			"&Username=" + (string.IsNullOrEmpty(this.Username) ? "''" : "'" + this.Username + "'") + //Auto Created ID
			"&Password=" + (string.IsNullOrEmpty(this.Password) ? "''" : "'******'") + //Auto Created ID
			"&AccountNumber=" + (string.IsNullOrEmpty(this.AccountNumber) ? "''" : "'" + this.AccountNumber + "'") + //Auto Created ID
			"&StartDate=" + (this.StartDate == null ? "" : "'" + this.StartDate.ToString() + "'") + //Date ID
			"&EndDate=" + (this.EndDate == null ? "" : "'" + this.EndDate.ToString() + "'") + //Date ID
			"&Hash=" + (string.IsNullOrEmpty(this.Hash) ? "''" : "'" + this.Hash + "'") + //Auto Created ID
			"&RequestDate='" + this.RequestDate + "'" + //Date ID
			"&Responsecode=" + (string.IsNullOrEmpty(this.Responsecode) ? "''" : "'" + this.Responsecode + "'") + //Auto Created ID
			"&Responsedesc=" + (string.IsNullOrEmpty(this.Responsedesc) ? "''" : "'" + this.Responsedesc + "'") + //Auto Created ID
			"&SenderFK=" + (this.SenderFK < 1 ? "" : withParents ? "" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "" : this.SenderFK.ToString()) + //Auto Created ID
			"&DateConfirmed=" + (this.DateConfirmed == null ? "" : "'" + this.DateConfirmed.ToString() + "'") + //Date ID
			"&CustomerMandateFK=" + (this.CustomerMandateFK == null ? "" : withParents ? "" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "" : this.CustomerMandateFK.ToString()) + //Auto Created ID
			"&IppFundingAccountFK=" + (this.IppFundingAccountFK == null ? "" : withParents ? "" + this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "" : this.IppFundingAccountFK.ToString()) + //Auto Created ID
			"&CreatedBy=" + (this.CreatedBy == null ? "NULL" : this.CreatedBy.ToString()) + //Auto Created ID
			"&CreatedOn=" + (this.CreatedOn == null ? "NULL" : "'" + this.CreatedOn.ToString() + "'") + //Date ID
			"&UpdatedBy=" + (this.UpdatedBy == null ? "NULL" : this.UpdatedBy.ToString()) + //Auto Created ID
			"&UpdatedOn=" + (this.UpdatedOn == null ? "NULL" : "'" + this.UpdatedOn.ToString() + "'") + //Date ID
			"&IsDeleted=" + this.IsDeleted + //Bit ID
			"&SysRowVersion=" + this.SysRowVersion +
			"&SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "''" : "'" + this.SysRef + "'") + //Auto Created ID
		"";

		/// <summary>
		/// Removes every "&amp;", every "null" substring and every quote. Keys that were "null" end
		/// up empty, so "&amp;EntryID=null&amp;WsBankApiFK=3" starts "EntryID=WsBankApiFK=3". Text
		/// that merely contains "null" inside a value is shortened as well.
		/// </summary>
		public string ToStringUrl() =>
             this.ToStringUrlParameters().Replace("&", "").Replace("null", "").Replace("'", "");

		/// <summary>
		/// A key below 1 returns null without any query. Otherwise the first row for that EntryID
		/// is cached, and later reads skip the database unless that first lookup found nothing.
		/// </summary>
		[ForeignKey("WsBankApiFK")]
		[InverseProperty("WsBankAccountStmtWsBankApiFKs")]
		public virtual WsBankApi WsBankApiWsBankApiFK =>
			this.WsBankApiFK < 1 ? null : this._WsBankApiWsBankApiFK ?? (this._WsBankApiWsBankApiFK = DTO.WsBankApi_X("SELECT * FROM tbWsBankApi WHERE EntryID = " + this.WsBankApiFK.ToString()).FirstOrDefault());

		/// <summary>
		/// SenderFK points at a CustomerBankAccount row, not at a table named after the property.
		/// It follows the same below-1 and cache rules as WsBankApiWsBankApiFK.
		/// </summary>
		[InverseProperty("WsBankAccountStmtSenderFKs")]
		[ForeignKey("SenderFK")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK =>
			this.SenderFK < 1 ? null : this._CustomerBankAccountSenderFK ?? (this._CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.SenderFK.ToString()).FirstOrDefault());

		/// <summary>
		/// A nullable key, so only a missing value skips the query. A value of 0 or less still runs
		/// a lookup.
		/// </summary>
		[InverseProperty("WsBankAccountStmtCustomerMandateFKs")]
		[ForeignKey("CustomerMandateFK")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK =>
			this.CustomerMandateFK.HasValue == false ? null : this._CustomerMandateCustomerMandateFK ?? (this._CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + this.CustomerMandateFK.ToString()).FirstOrDefault());

		/// <summary>
		/// Uses the same rule as CustomerMandateCustomerMandateFK: the lookup is skipped only when
		/// IppFundingAccountFK has no value.
		/// </summary>
		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("WsBankAccountStmtIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK =>
			this.IppFundingAccountFK.HasValue == false ? null : this._IppFundingAccountIppFundingAccountFK ?? (this._IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + this.IppFundingAccountFK.ToString()).FirstOrDefault());

		#region GetCollection

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
			"execute " + Models.WsBankAccountStmt.SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

		public static string RowFirst(int id, string search = "") =>
			"execute " + Models.WsBankAccountStmt.SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@FirstRowEntryID=" + id.ToString(CultureInfo.InvariantCulture);

		public static string RowLast(int id, string search = "") =>
			"execute " + Models.WsBankAccountStmt.SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@LastRowEntryID=" + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Produces the same statement as RowLast for the same id and search.
		/// </summary>
		public static string RowPrevious(int id, string search = "") =>
			"execute " + Models.WsBankAccountStmt.SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@LastRowEntryID=" + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Produces the same statement as RowFirst for the same id and search.
		/// </summary>
		public static string RowNext(int id, string search = "") =>
			"execute " + Models.WsBankAccountStmt.SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + MyCode.Utils.valNull(search) + ",@FirstRowEntryID=" + id.ToString(CultureInfo.InvariantCulture);

		#endregion

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// ToStringUrlParameters treats a value below 1 as having no row and writes it as "null".
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get; set; }
		public string BatchId { get; set; }
		public string CustomerId { get; set; }
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public DateTime? EndDate { get; set; }
		public string Hash { get; set; }
		public int? IppFundingAccountFK { get; set; }
		/// <summary>
		/// Held as given, but ToStringUrlParameters, and every text form built on it, replaces any
		/// non-empty value with a fixed mask.
		/// </summary>
		public string Password { get; set; }
		/// <summary>
		/// Not nullable, so it is always written out in the culture-dependent DateTime format, even
		/// when it was never set.
		/// </summary>
		public DateTime RequestDate { get; set; }
		public string Responsecode { get; set; }
		public string Responsedesc { get; set; }
		/// <summary>
		/// Key into tbCustomerBankAccount, where values below 1 mean no parent.
		/// </summary>
		public int SenderFK { get; set; }
		public DateTime? StartDate { get; set; }
		public string Username { get; set; }
		/// <summary>
		/// Key into tbWsBankApi. It follows the same below-1 rule as SenderFK in both the
		/// navigation property and the parameter string.
		/// </summary>
		public int WsBankApiFK { get; set; }
	}
}
