/*
 * Maps a tbProbateLiabilities row linked to a Probate, to a Customer through OwedTo and to an
 * optional ProbateAttachment. It builds text for that row in the same scheme as the other probate
 * models: a field string with optional nested parents, three lazily loaded parent lookups, and
 * Exec strings built from a static procedure base name plus the current user and session. It has
 * no search class. Its field string also carries AmountPayable, DateDue, Notes and the optional
 * attachment key.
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
	[Table("tbProbateLiabilities", Schema = "dbo")]
	public partial class ProbateLiabilities
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ProbateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _OwedTo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _AmountPayable;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateDue;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProbateAttachmentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        //LOOKUP ATTRIBUTES
		private Probate _ProbateFKFK;
		/// <summary>
		/// Caches for the three parent lookups; each is set on the first read that finds a row and
		/// is never cleared.
		/// </summary>
		private Customer _OwedToFK;
		private ProbateAttachment _ProbateAttachmentFKFK;

		public ProbateLiabilities() { }

        //BACKEND
		private static string _SysDataSP = "_Data એ_ProbateLiability";
		public  string _ModelName => "ProbateLiabilities";
		public  string _TableName => "tbProbateLiabilities";
		public  string _SelectSQL => "Select1_ProbateLiability";

        //TO STRING OVERRIDES
        public override string ToString() => ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("File.", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("\r\n", "\\r\\n").Replace("\"","'").Replace("File.{","{");

		/// <summary>
		/// Follows the same key=value scheme as the distribution model. Notes is inserted as it
		/// stands, so ToString later strips any &amp; or ? inside it, and only ToStringJson escapes
		/// a CR LF in it. ProbateAttachmentFK is dropped only when null, so a value of 0 still
		/// appears as ProbateAttachmentFK=0&amp;.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => "?"
           + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&")
           + (ProbateFK < 1 ? "" : withParents ? "ProbateFK=ProbateProbateFK.{" + ProbateProbateFK.ToStringUrlParameters(withParents) + "}&" : "ProbateFK=" + ProbateFK.ToString() + "&")
           + (OwedTo < 1 ? "" : withParents ? "OwedTo=CustomerOwedTo.{" + CustomerOwedTo.ToStringUrlParameters(withParents) + "}&" : "OwedTo=" + OwedTo.ToString() + "&")
           + "AmountPayable=" + (AmountPayable == 0M ? "" : AmountPayable.ToString() + "&")
           + "DateDue=" + (DateDue == null ? "" : DateDue.ToString() + "&")
           + "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "&")
           + (ProbateAttachmentFK == null ? "" : withParents ? "ProbateAttachmentFK=ProbateAttachmentProbateAttachmentFK.{" + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "}&" : "ProbateAttachmentFK=" + ProbateAttachmentFK.ToString() + "&")
           + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "&")
           + "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "&")
           + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "&")
           + "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "&")
           + "IsDeleted=" + IsDeleted.ToString() + "&"
           + "SysRowVersion=" + SysRowVersion.ToString() + "&"
           + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
           + "";

        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("File.", "").Replace("&", "");

        //LOOKUPS
		[InverseProperty("ProbateLiabilitiesProbateFKs")]
		[ForeignKey("ProbateFK")]
		public virtual Probate ProbateProbateFK { get { if (ProbateFK < 1) return null; return _ProbateFKFK ?? (_ProbateFKFK = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID=" + ProbateFK.ToString()).FirstOrDefault()); } }
		/// <summary>
		/// OwedTo resolves to a tbCustomer row. Like the other lookups, it caches only a non-null
		/// result and keeps it if OwedTo changes afterward.
		/// </summary>
		[InverseProperty("ProbateLiabilitiesOwedTos")]
		[ForeignKey("OwedTo")]
		public virtual Customer CustomerOwedTo { get { if (OwedTo < 1) return null; return _OwedToFK ?? (_OwedToFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + OwedTo.ToString()).FirstOrDefault()); } }
		/// <summary>
		/// The attachment lookup tests for null instead of below 1, so only a missing key skips the
		/// query; a key of 0 or a negative key still runs the SELECT.
		/// </summary>
		[InverseProperty("ProbateLiabilitiesProbateAttachmentFKs")]
		[ForeignKey("ProbateAttachmentFK")]
		public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK { get { if (ProbateAttachmentFK == null) return null; return _ProbateAttachmentFKFK ?? (_ProbateAttachmentFKFK = DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID=" + ProbateAttachmentFK.ToString()).FirstOrDefault()); } }

		/// <summary>
		/// Shared by all instances and by the static Exec builders below; assigning it changes
		/// every later call.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        //DATA ROW METHODS
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "Exec " + SysDataSP + "_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		public static string RowFirst(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=1," + id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=-1," + id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=-2," + id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => "Exec " + SysDataSP + "_Constraint_Select '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + "," + "@EntrySelector=2," + id.ToString(CultureInfo.InvariantCulture);
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal AmountPayable { get { return _AmountPayable; } set { _AmountPayable = value; } }
		/// <summary>
		/// DateDue is written with the default DateTime.ToString, so the date text in the field
		/// string follows the thread culture.
		/// </summary>
		public DateTime? DateDue { get { return _DateDue; } set { _DateDue = value; } }
		/// <summary>
		/// OwedTo is not nullable, and 0 or below counts as no customer: the lookup returns null
		/// and the field string omits the key.
		/// </summary>
		public int OwedTo { get { return _OwedTo; } set { _OwedTo = value; } }
		/// <summary>
		/// Nullable, unlike the other two keys, so only null counts as absent here.
		/// </summary>
		public int? ProbateAttachmentFK { get { return _ProbateAttachmentFK; } set { _ProbateAttachmentFK = value; } }
		public int ProbateFK { get { return _ProbateFK; } set { _ProbateFK = value; } }
	}

}
