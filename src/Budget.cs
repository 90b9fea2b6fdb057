/*
 * Maps a row of tbBudget and turns its set fields into an ampersand-joined parameter string, which
 * ToString, ToStringJson and ToStringUrl then escape or strip for their own outputs. The related
 * GLChart and Job rows are loaded on first access and kept in private fields. Budget analysis rows
 * are fetched again by EntryID on every call. Static builders return Exec command text for a
 * shared data procedure, carrying the session user and session IDs, for paged lists and for first,
 * last, previous and next navigation.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Collections;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
	[Table("tbBudget", Schema = "dbo")]
	public partial class Budget
	{
		private static string _SysDataSP = "SYS_DATA_SP";

		public string _SelectSQL
		{
			get { return "a.*"; }
		}
		public string _ModelName
		{
			get { return "Budget"; }
		}
		public string _TableName
		{
			get { return "tbBudget"; }
		}

		public override string ToString()
		{
			// Existing "&amp;" is first collapsed to "&" so that every ampersand is then escaped
			// exactly once, and the field-end markers are removed; for example
			// "&EntryID=5undefined" becomes "&amp;EntryID=5".
			return ToStringUrlParameters().Replace("&amp;", "&").Replace("&", "&amp;").Replace("undefined", "");

		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("undefined", "").Replace("&", @"\u0026").Replace("+", "%2B").Replace("'", "%27");

		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field adds "&Name=value" plus an "undefined" end marker only when set: ints
			// below 1, null nullables and empty strings are skipped, while IsDeleted and
			// SysRowVersion are always written. With withParents, a foreign key is replaced inline
			// by the parent's parameter string.
			return "" +
			(EntryID < 1 ? "" : "&" + nameof(EntryID) + "=" + EntryID + "undefined") +
			(AccountChartFK < 1 ? "" : (withParents ? "&" + nameof(GLChartAccountChartFK) + "=" + GLChartAccountChartFK.ToStringUrlParameters(withParents) + "undefined" : "&" + nameof(AccountChartFK) + "=" + AccountChartFK + "undefined")) +
			(BudgetYear < 1 ? "" : "&" + nameof(BudgetYear) + "=" + BudgetYear + "undefined") +
			(BudgetMonth < 1 ? "" : "&" + nameof(BudgetMonth) + "=" + BudgetMonth + "undefined") +
			(!MonthBudget.HasValue ? "" : "&" + nameof(MonthBudget) + "=" + MonthBudget + "undefined") +
			(!MonthActual.HasValue ? "" : "&" + nameof(MonthActual) + "=" + MonthActual + "undefined") +
			(!JobFK.HasValue ? "" : (withParents ? "&" + nameof(JobJobFK) + "=" + JobJobFK.ToStringUrlParameters(withParents) + "undefined" : "&" + nameof(JobFK) + "=" + JobFK + "undefined")) +
			(string.IsNullOrEmpty(VarianceNotes) ? "" : "&" + nameof(VarianceNotes) + "=" + VarianceNotes + "undefined") +
			(!CreatedBy.HasValue ? "" : "&" + nameof(CreatedBy) + "=" + CreatedBy + "undefined") +
			(!CreatedOn.HasValue ? "" : "&" + nameof(CreatedOn) + "=" + CreatedOn + "undefined") +
			(!UpdatedBy.HasValue ? "" : "&" + nameof(UpdatedBy) + "=" + UpdatedBy + "undefined") +
			(!UpdatedOn.HasValue ? "" : "&" + nameof(UpdatedOn) + "=" + UpdatedOn + "undefined") +
			"&" + nameof(IsDeleted) + "=" + IsDeleted +
			"&" + nameof(SysRowVersion) + "=" + SysRowVersion + "undefined" +
			(string.IsNullOrEmpty(SysRef) ? "" : "&" + nameof(SysRef) + "=" + SysRef + "undefined") +
			"&&undefined";
		}

		public string ToStringUrl()
		{
			// Every ampersand and marker is removed, so pairs run together; a new row with EntryID
			// 5 gives "EntryID=5IsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters().Replace("&", "").Replace("&&undefined", "").Replace("undefined", "");
		}


		public async virtual Task<ICollection<BudgetAnalysis>> BudgetAnalysisBudgetFKs(string sqlFilter = "")
		{
			// The analysis model's select text is run with @BudgetFK bound to this row's EntryID;
			// nothing is cached, so each call queries again.
			return DTO.BudgetAnalysis(await MyCode.Utils.V(new BudgetAnalysis()._SelectSQL + " WHERE BudgetFK = @BudgetFK", new System.Data.SqlClient.SqlParameter("@BudgetFK", EntryID)));
		}


		/// <summary>
		/// Cache for GLChartAccountChartFK, filled by its getter on first access.
		/// </summary>
		private GLChart __AccountChartFK;
		[ForeignKey("AccountChartFK")]
		[InverseProperty("BudgetAccountChartFKs")]
		public virtual GLChart GLChartAccountChartFK
		{
			// An AccountChartFK below 1 returns null without a query; otherwise the row is loaded
			// once and cached. FirstOrDefault yields null when no row matches, and a null cache
			// makes the next access query again.
			get { return AccountChartFK < 1 ? null : __AccountChartFK ?? (__AccountChartFK = DTO.GLChart_X($"SELECT * FROM tbGLChart WHERE EntryID = {AccountChartFK}").FirstOrDefault()); }
		}

		private Job __JobFK;
		[ForeignKey("JobFK")]
		[InverseProperty("BudgetJobFKs")]
		public virtual Job JobJobFK
		{
			// Same lazy pattern as the account getter, keyed on JobFK having a value instead of
			// being 1 or more.
			get { return !JobFK.HasValue ? null : __JobFK ?? (__JobFK = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID = {JobFK}").FirstOrDefault()); }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The user and session IDs come from session state and are quoted; page number and
			// size use the invariant culture so they are plain digits, defaulting to page 1 of 25
			// rows.
			return "Exec " + _SysDataSP + " @sysModel = '" + nameof(Budget) + "'" +
				",@sysIsList = 1" +
				",@sysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@sysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@sysSearch = " + Utils.valNull(search) + 
				",@sysPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
				",@sysPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
				"";
		}

		public static string RowFirst(int id, string search = "")
		{
			// Shares the list header with ALL but sends no paging; the id goes in a row-navigation
			// parameter, and the four Row methods differ only in which @sysIsRow parameter carries
			// it.
			return "Exec " + _SysDataSP + " @sysModel = '" + nameof(Budget) + "'" +
				",@sysIsList = 1" +
				",@sysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@sysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@sysSearch = " + Utils.valNull(search) + 
				",@sysIsRowFirst = " + id.ToString(CultureInfo.InvariantCulture) +
				"";
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " @sysModel = '" + nameof(Budget) + "'" +
				",@sysIsList = 1" +
				",@sysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@sysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@sysSearch = " + Utils.valNull(search) + 
				",@sysIsRowLast = " + id.ToString(CultureInfo.InvariantCulture) +
				"";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " @sysModel = '" + nameof(Budget) + "'" +
				",@sysIsList = 1" +
				",@sysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@sysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@sysSearch = " + Utils.valNull(search) + 
				",@sysIsRowPrevious = " + id.ToString(CultureInfo.InvariantCulture) +
				"";
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " @sysModel = '" + nameof(Budget) + "'" +
				",@sysIsList = 1" +
				",@sysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@sysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@sysSearch = " + Utils.valNull(search) + 
				",@sysIsRowNext = " + id.ToString(CultureInfo.InvariantCulture) +
				"";
		}

		/// <summary>
		/// Values below 1 mean no account: the field is left out of the parameter string and the
		/// parent getter returns null.
		/// </summary>
		public int AccountChartFK { get; set; }
		public byte? BudgetMonth { get; set; }
		public short BudgetYear { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EmployeeFK { get; set; }
		public int EntryID { get; set; }
		/// <summary>
		/// Always written to the parameter string, as True or False.
		/// </summary>
		public bool IsDeleted { get; set; }
		public int? JobFK { get; set; }
		public int? MonthFK { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string VarianceNotes { get; set; }
		public decimal? MonthActual { get; set; }
		public decimal? MonthBudget { get; set; }
	}
}
