using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbJobAllowance", Schema = "dbo")]
	public partial class JobAllowance
	{
		public JobAllowance() { }

		/// <summary>
		/// Shared by every JobAllowance. Setting SysDataSP changes the procedure that all later ALL
		/// and Row* addresses name.
		/// </summary>
		private static string _sysDataSP = "sp_Temp2ScalarFxNB166";




		public static string SysDataSP
		{
			set { _sysDataSP = value; }
			// The getter is private. Other code can only replace the procedure name, never read
			// it.
			private get { return _sysDataSP; }
		}

		public string _ModelName
		{
			get { return ""; }
		}

		public string _TableName
		{
			get { return ""; }
		}

		public string _SelectSQL
		{
			get { return ""; }
		}


		#region base

		public override string ToString()
		{
			// The plain text form swaps the internal key markers for readable names and then
			// strips every "&", so the pairs run together with no separator.
			return ToStringUrlParameters().Replace("AndID.x.x=", "EntryID=").Replace("DTO.AllowancEntry[]?", "allowance=")
				.Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, this keeps the "&" separators and also renames the eY.DTO prefixes
			// of embedded parents. Parent fetches are on by default here.
			return ToStringUrlParameters(withParents).Replace("AndID.x.x=", "EntryID=").Replace("DTO.AllowancEntry[]?", "allowance=")
				.Replace("eY.DTOentry", "entry").Replace("eY.DTOjob", "job").Replace("eY.DTOnoncorporate", "noncorporate");
		}

		/// <summary>
		/// Builds the record as "allowance=" followed by "key=value&amp;" pairs, always ending in
		/// the LastAnd.x.x=x marker. Zero or negative ids and amounts, and null or empty optional
		/// fields, drop their value but keep the key in most cases.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// With withParents true, each linked record is embedded by calling its own
			// ToStringUrlParameters and appending "." in place of "&", so the cost rises with the
			// depth of the links.
			return "allowance=" +
									 (EntryID < 1 ? "" : "AndID.x.x=" + EntryID.ToString() + "&") +
									 ((JobFK < 1) ? "" : "eY.DTOjob=" + (withParents ? JobJobFK.ToStringUrlParameters(withParents) + ".&" : JobFK.ToString() + "&")) +
									 ((NoncorporateFK < 1) ? "" : withParents ? "eY.DTOnoncorporate=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ".&" : "Nox.DTOnoncorporate=" + NoncorporateFK.ToString() + "&") +
									 "Amoun." + (Amount == 0 ? "" : "t=" + Amount.ToString() + "&") +
									 ((CurrencyFK == null) ? "" : withParents ? "CurrenccycyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ".&" : "CurrencycyFK=" + CurrencyFK.ToString() + "&") +
									 "Trans" + "Date=" + TransDate.ToString() + "&" +
									 "Refere" + "nce=" + (string.IsNullOrEmpty(Reference) ? "" : Reference) + "&" +
									 "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&" +
									 "Create" + "dBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
									 "Create" + "dOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
									 "Update" + "dBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
									 "Update" + "dOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
									 "Is" + "Deleted=" + IsDeleted.ToString() + "&" +
									 "Sys" + "RowVersion=" + SysRowVersion.ToString() + "&" +
									 "Sys" + "Ref=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" +
									 ((CostAllocation == null) ? "" : withParents ? "eY.DTOcostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + ".&" : "CostAllocation=" + CostAllocation.ToString() + "&") +
									 "ItemCo" + "unt=" + (ItemCount == null ? "" : ItemCount.ToString() + "&") +
									 "" + "LastAnd.x.x=x";
		}
		/// <summary>
		/// Drops the leading "allowance=" and the trailing marker and removes all "&amp;", so the
		/// result is not a usable query string.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("allowance=", "").Replace("LastAnd.x.x=x", "").Replace("&", ""); }

		private Job job_jobFk;
		[ForeignKey("JobFK")]
		[InverseProperty("JobAllowanceJobFKs")]
		public virtual Job JobJobFK
		{
			// Loaded once on first read and cached; the lookup takes element [0], so it expects
			// the call to return at least one row for that key. A JobFK below 1 means no link and
			// gives null.
			get { return JobFK < 1 ? null : (job_jobFk ?? (job_jobFk = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault())); }
		}
		private Noncorporate noncorporate_noncorporateFk;
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("JobAllowanceNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
		{
			get { return NoncorporateFK < 1 ? null : (noncorporate_noncorporateFk ?? (noncorporate_noncorporateFk = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault())); }
		}
		private Currency currency_currencYFk;
		[ForeignKey("CurrencyFK")]
		[InverseProperty("JobAllowanceCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get { return CurrencyFK == null ? null : (currency_currencYFk ?? (currency_currencYFk = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault())); }
		}
		private Job job_costAllocation;
		[ForeignKey("CostAllocation")]
		[InverseProperty("JobAllowanceCostAllocations")]
		public virtual Job JobCostAllocation
		{
			// CostAllocation is a nullable link to a Job separate from JobFK, and it has its own
			// cache field.
			get { return CostAllocation == null ? null : (job_costAllocation ?? (job_costAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation.ToString()).FirstOrDefault())); }
		}

		#endregion
		#region SQL 

		/// <summary>
		/// Paging values are formatted with the invariant culture so the address is the same under
		/// any UI culture. The session's user id and session id go in as _AppName and _AppKey, so a
		/// session must exist.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "http://api.erpservice.example/execSP?alt=json&_SPname=" + SysDataSP + "&_AppName=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&_AppKey=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&_UserPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&_UserPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The four Row* addresses differ only in the last parameter name; id is the row the server
		/// moves from.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "http://api.erpservice.example/execSP?alt=json&_SPname=" + SysDataSP + "&_AppName=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&_AppKey=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&_UserFirstRow=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "http://api.erpservice.example/execSP?alt=json&_SPname=" + SysDataSP + "&_AppName=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&_AppKey=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&_UserLastRow=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "http://api.erpservice.example/execSP?alt=json&_SPname=" + SysDataSP + "&_AppName=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&_AppKey=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&_UserPreviousRow=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "http://api.erpservice.example/execSP?alt=json&_SPname=" + SysDataSP + "&_AppName=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&_AppKey=" + Utils.GetSessionValue(Sessions.SessionID) + "&_Search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&_UserNextRow=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

		public string AllowanceDescription { get; set; }
		public decimal Amount { get; set; }
		public int? CostAllocation { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? ItemCount { get; set; }
		public int JobFK { get; set; }
		public int NoncorporateFK { get; set; }
		public string Notes { get; set; }
		public string Reference { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	public partial class JobAllowance_Search
	{
		public JobAllowance_Search() { }

		/// <summary>
		/// Unlike JobAllowance, the procedure name here is per instance, so changing it affects
		/// only this search object.
		/// </summary>
		private string _sysDataSP = "sp_Temp2ScalarFxNB166";

		#if REPEAT // built in JobAllowance_Search.cs
		public string SysDataSP
		{
			set { _sysDataSP = value; }
			private get { return _sysDataSP; }
		}
		#endif


		#region SQL 

		#if REPEAT // built in JobAllowance_Search.cs
		public string Search()
		{
			// Only filters that are non-null are added. The _1/_2 pairs are sent as two bounds for
			// the same field. Text filters (Reference, Notes) have a single value and go through
			// valNull with false, while number filters go through it with true.
			return "http://api.erpservice.example/execSP?alt=json&_SPname=" + SysDataSP + "&_AppName=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&_AppKey=" + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (JobFK_1 == null ? "" : "&JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true)) + (JobFK_2 == null ? "" : "&JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true)) + (NoncorporateFK_1 == null ? "" : "&NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) + (NoncorporateFK_2 == null ? "" : "&NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) + (Amount_1 == null ? "" : "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CurrencyFK_1 == null ? "" : "&CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : "&CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) + (TransDate_1 == null ? "" : "&TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))) + (TransDate_2 == null ? "" : "&TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))) + (Reference_1 == null ? "" : "&Reference_1=" + System.Uri.EscapeDataString(Utils.valNull(Reference_1, false))) + (Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false))) + (CostAllocation_1 == null ? "" : "&CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true)) + (CostAllocation_2 == null ? "" : "&CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true)) + (ItemCount_1 == null ? "" : "&ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true)) + (ItemCount_2 == null ? "" : "&ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true));
		}
		#endif

		#endregion

	}
}
