/*
 * Maps one staff member's place on a tax audit team to a table row and builds the strings the rest
 * of the program uses to show or fetch it. Plain properties wrap the private fields. The two
 * foreign keys load their parent TaxAudit and Employee rows lazily through DTO and cache them, and
 * the string formatters read those parents when asked to include them. Static methods compose Exec
 * commands for a listing stored procedure from the session's user and session IDs, with SysDataSP
 * spliced into the procedure name.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxAuditTeamStaff", Schema="dbo")]
    public partial class TaxAuditTeamStaff
    {
        /// <summary>
        /// Row key; ToStringUrlParameters treats values below 1 as not yet saved and prints an
        /// empty EntryID value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _EntryID;
        /// <summary>
        /// Parent audit key; a value below 1 means no parent, and TaxAuditTaxAuditFK then returns
        /// null without a query.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _TaxAuditFK;
        /// <summary>
        /// Employee key, handled like TaxAuditFK: below 1 there is no parent lookup, and the pair
        /// is left out of the URL string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _EmployeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateEnded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean _IsTeamLeader;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _SysRef;

        /// <summary>
        /// Cache for the lazily loaded parent audit, filled on first access to TaxAuditTaxAuditFK.
        /// </summary>
        private TaxAudit _TaxAuditTaxAuditFK;
        /// <summary>
        /// Same kind of cache for the employee parent keyed by EmployeeFK.
        /// </summary>
        private Employee _EmployeeEmployeeFK;

        private static string _SearchModelName = "TaxAuditTeamStaff_Search";
        public string _ModelName { get { return "TaxAuditTeamStaff"; } }
        public string _TableName { get { return "tbTaxAuditTeamStaff"; } }
        /// <summary>
        /// The trailing space lets a WHERE clause be appended straight onto this text.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbTaxAuditTeamStaff "; } }

        public override string ToString()
        {
            // Strips the type prefix and every equals sign from the URL form, so EntryID 5,
            // TaxAuditFK 3 and EmployeeFK 0 give EntryID5&TaxAuditFK3&DateStarted&... with the
            // employee pair dropped; an equals sign inside a value such as SysRef is removed too.
            return this.ToStringUrlParameters().Replace("TaxAuditTeamStaff?", "").Replace("TaxAuditTeamStaff[]", "").Replace("=", "");
        }

        /// <summary>
        /// Includes parents by default, unlike ToStringUrlParameters, so a call can trigger
        /// database loads for both parents.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Escapes every double quote with a backslash, so a quoted date from
            // ToStringUrlParameters comes out wrapped in escaped quotes.
            return this.ToStringUrlParameters(withParents).Replace("TaxAuditTeamStaff?", "").Replace("TaxAuditTeamStaff[]", "").Replace(@"""", @"\""").Replace(", ", ", ").Replace(@"=""", @""":""");
        }

        /// <summary>
        /// Emits every column as key=value joined by &amp;. Nullable values are wrapped in double
        /// quotes when present and left empty when null, booleans print as True or False, and dates
        /// use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A foreign key below 1 drops its whole pair. Otherwise withParents swaps the number
            // for the parent's own string in square brackets and passes withParents on, so the
            // nesting continues through the parents' own parents.
            return "TaxAuditTeamStaff?"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + (TaxAuditFK < 1 ? "" : (withParents ? "TaxAuditFK=[" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "]&" : "TaxAuditFK=" + TaxAuditFK.ToString() + "&"))
                + (EmployeeFK < 1 ? "" : (withParents ? "EmployeeFK=[" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "]&" : "EmployeeFK=" + EmployeeFK.ToString() + "&"))
                + "DateStarted=" + (!DateStarted.HasValue? ""  : "\"" + DateStarted.ToString() + "\"") + "&"
                + "DateEnded=" + (!DateEnded.HasValue? ""  : "\"" + DateEnded.ToString() + "\"") + "&"
                + "IsTeamLeader=" + IsTeamLeader + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue? ""  : "\"" + CreatedBy.ToString() + "\"") + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue? ""  : "\"" + CreatedOn.ToString() + "\"") + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue? ""  : "\"" + UpdatedBy.ToString() + "\"") + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue? ""  : "\"" + UpdatedOn.ToString() + "\"") + "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "\"\"" : "\"" + SysRef + "\"") + ""
                + ""
                ;
        }

        public string ToStringUrl()
        {
            // Like ToString, but it keeps the equals signs, leaving a query string without the
            // leading type name and question mark.
            return this.ToStringUrlParameters().Replace("TaxAuditTeamStaff?", "").Replace("TaxAuditTeamStaff[]", "");
        }
        public async virtual Task<ICollection<AuditPlanWork>> AuditPlanWorkTaxAuditTeamStaffFKs(string sqlFilter = "")
        {
            // Adds an AND clause on TaxAuditTeamStaffFK equal to this row's EntryID after the
            // caller's filter, so sqlFilter is placed in front of that AND.
            return DTO.AuditPlanWork_X(sqlFilter + "  AND (TaxAuditTeamStaffFK = " + this.EntryID + ")");
        }

        [ForeignKey("TaxAuditFK")]
        [InverseProperty("TaxAuditTeamStaffTaxAuditFKs")]
        public virtual TaxAudit TaxAuditTaxAuditFK {
            get {
                // Returns null without a query when TaxAuditFK is below 1. Otherwise it returns
                // the cached parent or loads the first matching tbTaxAudit row and stores it. A
                // missing row leaves the cache null, so every later access queries again.
                return TaxAuditFK < 1 ? null : _TaxAuditTaxAuditFK ?? (_TaxAuditTaxAuditFK = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID = " + TaxAuditFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("TaxAuditTeamStaffEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK {
            get {
                // Same pattern as TaxAuditTaxAuditFK, reading tbEmployee by EmployeeFK into
                // _EmployeeEmployeeFK.
                return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault());
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // With SysDataSP null, pageNo 2 and pageSize 25, the text is Exec
            // SP_ALL_TaxAuditTeamStaff followed by the user ID, the quoted session ID, the search
            // value from valNull, @pageNo = 2 and @pageSize = 25. The invariant culture keeps the
            // numbers free of group separators.
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamStaff "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same call as ALL but without paging, passing id as @FocusRecord. RowLast,
            // RowPrevious and RowNext differ only in which named parameter carries id, and the
            // procedure decides which row that yields.
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamStaff "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @FocusRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            // Sends id as @BottomRecord.
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamStaff "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @BottomRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Sends id as @PreviousRecord.
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamStaff "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @PreviousRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            // Sends id as @NextRecord.
            return "Exec SP_ALL_" + SysDataSP + "TaxAuditTeamStaff "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                + ", @NextRecord = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public System.DateTime? DateEnded { get { return _DateEnded; } set { _DateEnded = value; } }
        public System.DateTime? DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        /// <summary>
        /// Plain setter: it does not clear the employee already cached in _EmployeeEmployeeFK, so
        /// the parent property keeps returning that object after the key changes.
        /// </summary>
        public System.Int32 EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
        public System.Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public System.Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public System.Boolean IsTeamLeader { get { return _IsTeamLeader; } set { _IsTeamLeader = value; } }
        public System.String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>
        /// Plain setter: it does not clear _TaxAuditTaxAuditFK, so an audit loaded before a key
        /// change is still returned after it.
        /// </summary>
        public System.Int32 TaxAuditFK { get { return _TaxAuditFK; } set { _TaxAuditFK = value; } }
        public System.Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
