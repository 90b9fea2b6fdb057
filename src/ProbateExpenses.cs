/*
 * Maps one row of tbProbateExpenses and turns it into text and SQL. Instance members write the
 * row's non-empty columns as an ampersand-separated key=value string. ToString, ToStringJson and
 * ToStringUrl then rework that string, and with withParents set, foreign-key parents are nested in
 * braces in place of raw ids. Parent navigation properties fetch their row on first read and cache
 * it, while the child method queries distribution rows on every call. The static methods only
 * build text that calls the stored routine named by the shared SysDataSP, using the current
 * session's user and session ids; running that text is left to the caller.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbProbateExpenses", Schema = "dbo")]
	public partial class ProbateExpenses
	{
		/// <summary>
		/// Caches for the parent rows. Each is filled on the first successful read of its
		/// navigation property and then reused; it is not refreshed when the foreign-key value
		/// changes.
		/// </summary>
		private ErpWeb.Services.Models.Probate _ProbateExpenses_Probate_ProbateFK;
		private ErpWeb.Services.Models.ExpenseType _ProbateExpenses_ExpenseType_ExpenseTypeFK;
		private ErpWeb.Services.Models.ProbateAttachment _ProbateExpenses_ProbateAttachment_ProbateAttachmentFK;

		public ProbateExpenses()
		{
		}
		/// <summary>
		/// Static, so one value is shared by every instance and by all the static query builders;
		/// assigning SysDataSP changes the routine name for all later calls in the process.
		/// </summary>
		private static string _SysDataSP = "spApp_Srv_tbProbateExpenses";
		public string _ModelName
		{
			get
			{
				return "ProbateExpenses";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbProbateExpenses";
			}

		}

		public string _SelectSQL
		{
			get
			{
				// Soft-delete filter: rows whose IsDeleted is null or 0 are kept.
				return "SELECT ProbateExpenses.* FROM tbProbateExpenses ProbateExpenses  Where ISNULL(ProbateExpenses.IsDeleted,0) = 0 ";
			}

		}

		/// <summary>
		/// QuickInfo
		/// </summary>
		public override string ToString()
		{
			// Spaces and hashes are percent-encoded and every ampersand is removed, including the
			// field separators. For example, EntryID 5 and ProbateFK 2 with nothing else set give
			// "EntryID=5ProbateFK=2IsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters()
				.Replace(" ", "%20")
				.Replace("#", "%23").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, parents are included by default and braces are also encoded, so
			// nested parent strings appear as %7B...%7D. Including parents reads the navigation
			// properties, which may query the database.
			return ToStringUrlParameters(withParents)
				.Replace(" ", "%20")
				.Replace("#", "%23")
				.Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");
		}
		/// <summary>
		/// ToStringUrlParameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// A column is written as "&Name=value" only when it holds a value. Non-nullable ints
			// below 1, a zero EstimatedAmount, null nullables and null or empty strings are
			// skipped, while IsDeleted and SysRowVersion are always written. With withParents, a
			// set key is replaced by the parent's own parameter string in braces, built with the
			// same flag.
			return
				""
				+ "" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") + ""
				+ "" + (ProbateFK < 1 ? "" : withParents ? "&ProbateProbateFK={ " + ProbateProbateFK.ToStringUrlParameters(withParents) + "}" : "&ProbateFK=" + ProbateFK.ToString() + "") + ""
				+ "" + (ExpenseTypeFK < 1 ? "" : withParents ? "&ExpenseTypeExpenseTypeFK={ " + ExpenseTypeExpenseTypeFK.ToStringUrlParameters(withParents) + "}" : "&ExpenseTypeFK=" + ExpenseTypeFK.ToString() + "") + ""
				+ "" + (EstimatedAmount == Decimal.Zero ? "" : "&EstimatedAmount=" + EstimatedAmount.ToString() + "") + ""
				+ "" + (!EstimatedDate.HasValue ? "" : "&EstimatedDate=" + EstimatedDate.ToString() + "") + ""
				+ "" + (!ActualAmount.HasValue ? "" : "&ActualAmount=" + ActualAmount.ToString() + "") + ""
				+ "" + (!ActualDate.HasValue ? "" : "&ActualDate=" + ActualDate.ToString() + "") + ""
				+ "" + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") + ""
				+ "" + (!ProbateAttachmentFK.HasValue ? "" : withParents ? "&ProbateAttachmentProbateAttachmentFK={ " + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "}" : "&ProbateAttachmentFK=" + ProbateAttachmentFK.ToString() + "") + ""
				+ "" + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") + ""
				+ "" + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") + ""
				+ "" + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + ""
				+ "" + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + ""
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ ""
				+ "&SysRowVersion=" + SysRowVersion.ToString()
				+ "" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") + ""
				+ "";
		}

		/// <summary>
		/// ToStringUrl
		/// </summary>
		public string ToStringUrl()
		{
			// Spaces and ampersands are dropped rather than encoded, so nothing separates the
			// fields in the result.
			return ToStringUrlParameters().Replace(" ", "").Replace("&", "");
		}

		#region ChildrenMethods for (ProbateExpensesDistributionProbateExpensesFKs)
		/// <summary>
		/// Returns the ProbateExpensesDistribution rows that reference this expense.
		/// </summary>
		/// <param name="sqlFilter">A string (starting with " AND ") with field filters to apply.</param>
		/// <returns>Returns corresponding ProbateExpensesDistributionProbateExpensesFKs records</returns>
		public virtual async Task<System.Collections.Generic.ICollection<ProbateExpensesDistribution>> ProbateExpensesDistributionProbateExpensesFKs(string sqlFilter = "")
		{
			// Not cached, so every call queries again. EntryID goes in as the @EntryID parameter,
			// while sqlFilter is appended to the WHERE clause exactly as given; an empty filter
			// returns every distribution row for this expense.
			return DTO.ProbateExpensesDistribution(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbProbateExpensesDistribution] WHERE ProbateExpensesFK=@EntryID" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		#endregion ChildrenMethods for (ProbateExpensesDistributionProbateExpensesFKs)

		#region ParentsGetMethods

		/// <summary>
		/// Returns the corresponding Probate_ProbateExpensesProbateFK row by the foreign key.
		/// </summary>
		[ForeignKey("ProbateFK")]
		[InverseProperty("ProbateExpensesProbateFKs")]
		public virtual ErpWeb.Services.Models.Probate ProbateProbateFK
		{
			get
			{
				// The parent is looked up only when ProbateFK is at least 1. If no row matches,
				// FirstOrDefault yields null, nothing is cached, and the next read queries again.
				return ProbateFK >= 1 ? (_ProbateExpenses_Probate_ProbateFK = (_ProbateExpenses_Probate_ProbateFK ?? ErpWeb.Services.Models.DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID=" + ProbateFK.ToString()).FirstOrDefault())) : null;
			}
		}
		/// <summary>
		/// Returns the corresponding ExpenseType_ProbateExpensesExpenseTypeFK row by the foreign key.
		/// </summary>
		[ForeignKey("ExpenseTypeFK")]
		[InverseProperty("ProbateExpensesExpenseTypeFKs")]
		public virtual ErpWeb.Services.Models.ExpenseType ExpenseTypeExpenseTypeFK
		{
			get
			{
				// Same pattern for ExpenseTypeFK: the lookup needs a key of at least 1, and the
				// first match is cached.
				return ExpenseTypeFK >= 1 ? (_ProbateExpenses_ExpenseType_ExpenseTypeFK = (_ProbateExpenses_ExpenseType_ExpenseTypeFK ?? ErpWeb.Services.Models.DTO.ExpenseType_X("SELECT * FROM tbExpenseType WHERE EntryID=" + ExpenseTypeFK.ToString()).FirstOrDefault())) : null;
			}
		}
		/// <summary>
		/// Returns the corresponding ProbateAttachment_ProbateExpensesProbateAttachmentFK row by the foreign key.
		/// </summary>
		[ForeignKey("ProbateAttachmentFK")]
		[InverseProperty("ProbateExpensesProbateAttachmentFKs")]
		public virtual ErpWeb.Services.Models.ProbateAttachment ProbateAttachmentProbateAttachmentFK
		{
			get
			{
				// This key is nullable, so any present value, including 0 or a negative number,
				// triggers the lookup, unlike the two keys above.
				return ProbateAttachmentFK.HasValue ? (_ProbateExpenses_ProbateAttachment_ProbateAttachmentFK = (_ProbateExpenses_ProbateAttachment_ProbateAttachmentFK ?? ErpWeb.Services.Models.DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID=" + ProbateAttachmentFK.ToString()).FirstOrDefault())) : null;
			}
		}
		#endregion ParentsGetMethods

		#region StaticTableOperations

		/// <summary>
		/// The getter is private, so outside code can only replace the routine name.
		/// ProbateExpenses_Search keeps its own per-instance value, and changing this one does not
		/// affect it.
		/// </summary>
		public static string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Returns "SELECT ... FROM ProbateExpenses WHERE ..." data, in the indicated pageNo.
		/// </summary>
		/// <param name="search">search</param>
		/// <param name="pageNo">pageNo</param>
		/// <param name="pageSize">pageSize</param>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Passes the user id and session id as quoted strings, the search text through
			// Utils.valNull, then page number and page size in invariant culture. For example,
			// page 2 with size 25 ends in ", 2, 25)".
			return "Select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		/// <summary>
		/// Returns "SELECT ... FROM ProbateExpenses WHERE ..." first row's data.
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="search">search</param>
		public static string RowFirst(int id, string search = "")
		{
			// The row navigators reuse ALL's argument layout: a fixed negative code takes the
			// page-number slot and id takes the page-size slot. RowFirst with id 7 ends in ", -1,
			// 7)".
			return "Select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		/// <summary>
		/// Returns "SELECT ... FROM ProbateExpenses WHERE ..." last row's data.
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="search">search</param>
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only by the code -2.
			return "Select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		/// <summary>
		/// Returns "SELECT ... FROM ProbateExpenses WHERE ..." previous row's data.
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="search">search</param>
		public static string RowPrevious(int id, string search = "")
		{
			// Differs from RowFirst only by the code -3.
			return "Select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		/// <summary>
		/// Returns "SELECT ... FROM ProbateExpenses WHERE ..." next row's data.
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="search">search</param>
		public static string RowNext(int id, string search = "")
		{
			// Differs from RowFirst only by the code -4.
			return "Select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -4, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		#endregion StaticTableOperations
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal? ActualAmount { get; set; }
		public DateTime? ActualDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Primary key; ToStringUrlParameters treats values below 1 as unset and omits them.
		/// </summary>
		public int EntryID { get; set; }
		// Read by BusinessLogic.PlotOwnerShipChangeProcessing-ProbateExpenses.cs; not columns of this table
		public int? GeneralPaymentsFK { get; set; }
		public int? HandoverToDeceasedEstateBeneficiaryFK { get; set; }
		/// <summary>
		/// Not nullable, so zero is the only value ToStringUrlParameters treats as absent.
		/// </summary>
		public decimal EstimatedAmount { get; set; }
		public DateTime? EstimatedDate { get; set; }
		public int ExpenseTypeFK { get; set; }
		/// <summary>
		/// Always written by ToStringUrlParameters, even when false.
		/// </summary>
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? ProbateAttachmentFK { get; set; }
		public int ProbateFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written by ToStringUrlParameters, even when zero.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
