/*
 * Maps one row of dbo.tbProbateExpensesDistribution, which links an expense key and a relative key
 * to an amount due, and builds T-SQL Exec strings that page through, step between and filter those
 * rows. The entity keeps its columns in private backing fields and loads the two related records
 * on first read through DTO queries. It renders itself as a key=value string that ToString,
 * ToStringJson and ToStringUrl reshape. The static SysDataSP prefix is shared by ALL and the Row*
 * builders, while the search class holds its own copy, and every builder embeds the current
 * UserEntryID and SessionID session values.
 */
namespace ErpWeb.Services.Models
{
    //IMPORTS
    using System.Linq;
    using System;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Globalization;
    using ErpWeb.Services.MyCode;

	//TABLE ATTRIBUTES
	[Table("tbProbateExpensesDistribution", Schema = "dbo")]
	public partial class ProbateExpensesDistribution
    {
		/// <summary>
		/// Backing fields are hidden from the debugger so each value shows once, under its public
		/// property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ProbateExpensesFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ProbateRelativesFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _AmountDue;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        //LOOKUP ATTRIBUTES
		private ProbateExpenses _ProbateExpensesFKFK;
		/// <summary>
		/// These two cache fields hold the related rows once a lookup property has loaded them, and
		/// later reads return the cached object without checking the key again.
		/// </summary>
		private ProbateRelatives _ProbateRelativesFKFK;

		public ProbateExpensesDistribution() { }

        //BACKEND
		private static string _SysDataSP = "_Data એ_ProbateExpensesDistribution";
		public  string _ModelName => "ProbateExpensesDistribution";
		public  string _TableName => "tbProbateExpensesDistribution";
		/// <summary>
		/// Holds the name of a select routine, not SQL text.
		/// </summary>
		public  string _SelectSQL => "Select1_ProbateExpensesDistribution";

        //TO STRING OVERRIDES
        public override string ToString() => ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("File.", "");
        /// <summary>
        /// Defaults to withParents true, so related rows are nested in braces. It escapes CRLF as a
        /// literal backslash sequence and turns double quotes into single quotes so the text can
        /// sit inside a quoted value.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("\r\n", "\\r\\n").Replace("\"","'").Replace("File.{","{");

		/// <summary>
		/// Keys below 1, a zero AmountDue, null audit values and an empty SysRef add their name
		/// with no value and no '&amp;', while IsDeleted and SysRowVersion are always written. For
		/// example, EntryID 5 with everything else unset gives
		/// "?EntryID=5&amp;AmountDue=CreatedBy=CreatedOn=UpdatedBy=UpdatedOn=IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=".
		/// AmountDue and the dates use the current culture's formatting.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => "?"
           + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&")
           + (ProbateExpensesFK < 1 ? "" : withParents ? "ProbateExpensesFK=ProbateExpensesProbateExpensesFK.{" + ProbateExpensesProbateExpensesFK.ToStringUrlParameters(withParents) + "}&" : "ProbateExpensesFK=" + ProbateExpensesFK.ToString() + "&")
           + (ProbateRelativesFK < 1 ? "" : withParents ? "ProbateRelativesFK=ProbateRelativesProbateRelativesFK.{" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "}&" : "ProbateRelativesFK=" + ProbateRelativesFK.ToString() + "&")
           + "AmountDue=" + (AmountDue == 0M ? "" : AmountDue.ToString() + "&")
           + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "&")
           + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "&")
           + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "&")
           + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "&")
           + "IsDeleted=" + IsDeleted.ToString() + "&"
           + "SysRowVersion=" + SysRowVersion.ToString() + "&"
           + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
           + "";

        /// <summary>
        /// Uses withParents false and removes the same three substrings as ToString, so related
        /// rows appear only as their numeric keys.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("File.", "").Replace("&", "");

        //LOOKUPS
		[InverseProperty("ProbateExpensesDistributionProbateExpensesFKs")]
		[ForeignKey("ProbateExpensesFK")]
		public virtual ProbateExpenses ProbateExpensesProbateExpensesFK { get { if (ProbateExpensesFK < 1) return null; return _ProbateExpensesFKFK ?? (_ProbateExpensesFKFK = DTO.ProbateExpenses_X("SELECT * FROM tbProbateExpenses WHERE EntryID=" + ProbateExpensesFK.ToString()).FirstOrDefault()); } }
		/// <summary>
		/// Both lookups return null without a query when the key is below 1. Otherwise they run a
		/// SELECT on the related table by EntryID, keep the first row or null, and store it in the
		/// cache field.
		/// </summary>
		[InverseProperty("ProbateExpensesDistributionProbateRelativesFKs")]
		[ForeignKey("ProbateRelativesFK")]
		public virtual ProbateRelatives ProbateRelativesProbateRelativesFK { get { if (ProbateRelativesFK < 1) return null; return _ProbateRelativesFKFK ?? (_ProbateRelativesFKFK = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID=" + ProbateRelativesFK.ToString()).FirstOrDefault()); } }

		/// <summary>
		/// The getter is private, so callers can replace the prefix but cannot read it back.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        //DATA ROW METHODS
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "Exec " + SysDataSP + "_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		/// <summary>
		/// The EntrySelector values are 1 for first, -1 for last, -2 for previous and 2 for next,
		/// and the current id goes last. Numbers are formatted with the invariant culture, so the
		/// SQL text does not depend on the server's locale; for example, pageNo 2 and pageSize 25
		/// end ALL's string with ",2,25".
		/// </summary>
		public static string RowFirst(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=1," + id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=-1," + id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=-2," + id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=2," + id.ToString(CultureInfo.InvariantCulture);
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal? ActualAmount { get; set; }
		/// <summary>
		/// These auto properties, together with ActualAmount, have no backing field and do not
		/// appear in ToStringUrlParameters output.
		/// </summary>
		public DateTime? ActualDate { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// Values below 1 are left out of the string forms.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public decimal EstimatedAmount { get; set; }
		public DateTime? EstimatedDate { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Notes { get; set; }
		public bool PaymentProcessed { get; set; }
		public string PaymentProcessedComment { get; set; }
		/// <summary>
		/// A value below 1 makes ProbateExpensesProbateExpensesFK return null, and with withParents
		/// true the nested block is skipped.
		/// </summary>
		public int ProbateExpensesFK { get { return _ProbateExpensesFK; } set { _ProbateExpensesFK = value; } }
		public int ProbateRelativesFK { get { return _ProbateRelativesFK; } set { _ProbateRelativesFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		/// <summary>
		/// Always written to the string form, including 0.
		/// </summary>
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal AmountDue { get { return _AmountDue; } set { _AmountDue = value; } }
	}

	//SEARCH
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProbateExpensesDistribution_Search
	{
		/// <summary>
		/// A field ending in _1 is an inclusive lower bound and one ending in _2 is an inclusive
		/// upper bound. A null bound adds no condition.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProbateExpensesFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProbateRelativesFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _AmountDue_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProbateExpensesFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProbateRelativesFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _AmountDue_2;
		/// <summary>
		/// This instance field starts with the same prefix as the entity's static one but is set
		/// separately. The Bind attribute above keeps MVC model binding from filling it from the
		/// request.
		/// </summary>
		private string _SysDataSP = "_Data એ_ProbateExpensesDistribution";
		public ProbateExpensesDistribution_Search() {}
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
		{
			// The conditions are joined into a single quoted string passed as the procedure's
			// third argument, and each one starts with " AND ". With no bounds set, that argument
			// is ''. Setting EntryID_1 = 10 and AmountDue_2 = 99.5 gives " AND EntryID>=" plus
			// valNull("10", true), then " AND AmountDue<=" plus valNull("99.5", true). Amounts use
			// the invariant culture, so the decimal separator is always '.'.
			string generatedSQL = "Exec " + SysDataSP + "_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', '"
			+ (EntryID_1 == null ? "" : " AND EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : " AND EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (ProbateExpensesFK_1 == null ? "" : " AND ProbateExpensesFK>=" + Utils.valNull(ProbateExpensesFK_1.ToString(), true))
			+ (ProbateExpensesFK_2 == null ? "" : " AND ProbateExpensesFK<=" + Utils.valNull(ProbateExpensesFK_2.ToString(), true))
			+ (ProbateRelativesFK_1 == null ? "" : " AND ProbateRelativesFK>=" + Utils.valNull(ProbateRelativesFK_1.ToString(), true))
			+ (ProbateRelativesFK_2 == null ? "" : " AND ProbateRelativesFK<=" + Utils.valNull(ProbateRelativesFK_2.ToString(), true))
			+ (AmountDue_1 == null ? "" : " AND AmountDue>=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (AmountDue_2 == null ? "" : " AND AmountDue<=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ "'";
			return generatedSQL;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal? AmountDue_1 { get { return _AmountDue_1; } set { _AmountDue_1 = value; } }
		public decimal? AmountDue_2 { get { return _AmountDue_2; } set { _AmountDue_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public int? ProbateExpensesFK_1 { get { return _ProbateExpensesFK_1; } set { _ProbateExpensesFK_1 = value; } }
		public int? ProbateExpensesFK_2 { get { return _ProbateExpensesFK_2; } set { _ProbateExpensesFK_2 = value; } }
		public int? ProbateRelativesFK_1 { get { return _ProbateRelativesFK_1; } set { _ProbateRelativesFK_1 = value; } }
		public int? ProbateRelativesFK_2 { get { return _ProbateRelativesFK_2; } set { _ProbateRelativesFK_2 = value; } }
	}
}
