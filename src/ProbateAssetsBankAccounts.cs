using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using System.Xml.Serialization;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbProbateAssetsBankAccounts", Schema = "dbo")]
	public partial class ProbateAssetsBankAccounts
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int _ProbateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int _CustomerBankAccountFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private decimal _BankBalance;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private DateTime _BalanceDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _ProbateAttachmentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private string _SysRef;
		private Models.Probate _P;
		private Models.CustomerBankAccount _CB;
		private Models.ProbateAttachment _PA;

		public ProbateAssetsBankAccounts() { }

		static string _SysDataSP = "web_ProbateAssetsBankAccountsData";
		public string _ModelName { get { return "ProbateAssetsBankAccounts"; } }
		public string _TableName { get { return "tbProbateAssetsBankAccounts"; } }
		public string _SelectSQL { get { return "SELECT [EntryID], [ProbateFK], [CustomerBankAccountFK], [BankBalance], [BalanceDate], [Notes], [ProbateAttachmentFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef]  FROM [dbo].[tbProbateAssetsBankAccounts]"; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("&", "%26").Replace("#", "%23").Replace("+", "%2B");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
			+ "?"
			+ ((this.EntryID >= 1) ? "EntryID=" + this.EntryID.ToString() + "&" : "")
			+ ((this.ProbateFK < 1) ? "" : withParents ? "probate=" + this.ProbateProbateFK.ToStringUrlParameters(withParents) + "&" : "probateFK=" + this.ProbateFK.ToString() + "&")
			+ ((this.CustomerBankAccountFK < 1) ? "" : withParents ? "customerBankAccount=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "customerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "&")
			+ ((this.BankBalance >= 1) ? "BankBalance=" + this.BankBalance.ToString() + "&" : "")
			+ "BalanceDate=" + this.BalanceDate.ToString() + "&"
			+ ((string.IsNullOrEmpty(this.Notes)) ? "" : "Notes=" + this.Notes + "&")
			+ ((!this.ProbateAttachmentFK.HasValue) ? "" : withParents ? "probateAttachment=" + this.ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "&" : "probateAttachmentFK=" + this.ProbateAttachmentFK.ToString() + "&")
			+ ((!this.CreatedBy.HasValue) ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
			+ ((!this.CreatedOn.HasValue) ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
			+ ((!this.UpdatedBy.HasValue) ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
			+ ((!this.UpdatedOn.HasValue) ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + this.IsDeleted.ToString() + "&"
			+ "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
			+ ((string.IsNullOrEmpty(this.SysRef)) ? "" : "SysRef=" + this.SysRef + "&")
			+ ""
			;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		#region Relationships

		[InverseProperty("ProbateAssetsBankAccountsProbateFKs")]
		[ForeignKey("ProbateFK")]
		public virtual Models.Probate ProbateProbateFK
		{
			get
			{
				return (this.ProbateFK < 1) ? null : this._P ?? (this._P = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID = " + this.ProbateFK.ToString()).FirstOrDefault());
			}
		}

		public virtual async Task<ICollection<Models.ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistributionProbateAssetsBankAccountsFKs(string sqlFilter = "")
		{
			return await DTO.ProbateAssetsBankAccountsDistribution("SELECT * FROM tbProbateAssetsBankAccountsDistribution WHERE ProbateAssetsBankAccountsFK = " + this.EntryID.ToString() + " AND (" + sqlFilter + ")");
		}

		[InverseProperty("ProbateAssetsBankAccountsCustomerBankAccountFKs")]
		[ForeignKey("CustomerBankAccountFK")]
		public virtual Models.CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				return (this.CustomerBankAccountFK < 1) ? null : this._CB ?? (this._CB = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("ProbateAttachmentFK")]
		[InverseProperty("ProbateAssetsBankAccountsProbateAttachmentFKs")]
		public virtual Models.ProbateAttachment ProbateAttachmentProbateAttachmentFK
		{
			get
			{
				return (!this.ProbateAttachmentFK.HasValue) ? null : this._PA ?? (this._PA = DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID = " + this.ProbateAttachmentFK.ToString()).FirstOrDefault());
			}
		}
		#endregion


		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "execute " + ProbateAssetsBankAccounts.SysDataSP + " @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = '" + pageNo.ToString(CultureInfo.InvariantCulture) + "', @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "execute " + ProbateAssetsBankAccounts.SysDataSP + " @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @rowID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "execute " + ProbateAssetsBankAccounts.SysDataSP + " @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @rowID_Last = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "execute " + ProbateAssetsBankAccounts.SysDataSP + " @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @rowID_Previous = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "execute " + ProbateAssetsBankAccounts.SysDataSP + " @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @rowID_Next = " + id.ToString(CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime BalanceDate { get { return _BalanceDate; } set { _BalanceDate = value; } }
		public decimal BankBalance { get { return _BankBalance; } set { _BankBalance = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public int? ProbateAttachmentFK { get { return _ProbateAttachmentFK; } set { _ProbateAttachmentFK = value; } }
		public int ProbateFK { get { return _ProbateFK; } set { _ProbateFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProbateAssetsBankAccounts_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _EntryID_1, _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _ProbateFK_1, _ProbateFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _CustomerBankAccountFK_1, _CustomerBankAccountFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private decimal? _BankBalance_1, _BankBalance_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private DateTime? _BalanceDate_1, _BalanceDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private string _Notes_1, _Notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]	private int? _ProbateAttachmentFK_1, _ProbateAttachmentFK_2;
		private string _SysDataSP = "web_ProbateAssetsBankAccountsData";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in ProbateAssetsBankAccounts_Search.cs
		public string Search()
		{
			return "execute " + this.SysDataSP + " @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
				((!this.EntryID_1.HasValue) ? "" : "& EntryID between " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
				((!this.EntryID_2.HasValue) ? "" : " and " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
				((!this.ProbateFK_1.HasValue) ? "" : " and ProbateFK between " + ErpWeb.Services.MyCode.Utils.valNull(this.ProbateFK_1.ToString(), true)) +
				((!this.ProbateFK_2.HasValue) ? "" : " and " + ErpWeb.Services.MyCode.Utils.valNull(this.ProbateFK_2.ToString(), true)) +
				((!this.CustomerBankAccountFK_1.HasValue) ? "" : " and CustomerBankAccountFK between " + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) +
				((!this.CustomerBankAccountFK_2.HasValue) ? "" : " and " + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true)) +
				((!this.BankBalance_1.HasValue) ? "" : " and BankBalance between " + ErpWeb.Services.MyCode.Utils.valNull(this.BankBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((!this.BankBalance_2.HasValue) ? "" : " and " + ErpWeb.Services.MyCode.Utils.valNull(this.BankBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((!this.BalanceDate_1.HasValue) ? "" : " and BalanceDate between " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BalanceDate_1))) +
				((!this.BalanceDate_2.HasValue) ? "" : " and " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BalanceDate_2))) +
				((null == this.Notes_1) ? "" : " and Notes like " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)) +
				((!this.ProbateAttachmentFK_1.HasValue) ? "" : " and ProbateAttachmentFK between " + ErpWeb.Services.MyCode.Utils.valNull(this.ProbateAttachmentFK_1.ToString(), true)) +
				((!this.ProbateAttachmentFK_2.HasValue) ? "" : " and " + ErpWeb.Services.MyCode.Utils.valNull(this.ProbateAttachmentFK_2.ToString(), true));
		}
		#endif
	}

}
