/*
 * Maps one row of the dbo table of new owners in a plot ownership change to an object. It formats
 * the row as text for display, JSON or URLs and builds EXEC strings for a shared stored procedure.
 * Every formatter derives from ToStringUrlParameters. The static query builders share one
 * procedure-name field and stamp each call with the session's user and session ids. The owner, the
 * change and the optional witness are loaded lazily through the DTO readers on first read and kept
 * in private fields afterwards.
 */
namespace ErpWeb.Services.Models
{   
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Globalization;
    using System.Web;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

    [Table("tbPlotOwnershipChangeTo", Schema = "dbo")]
    public partial class PlotOwnershipChangeTo
    {
        public PlotOwnershipChangeTo() { }
        public string _ModelName { get { return "PlotOwnershipChangeTo"; } }
        public string _TableName { get { return "tbPlotOwnershipChangeTo"; } }
        /// <summary>
        /// Constant names of the model, its table and an unfiltered select over it; they never vary
        /// per instance.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbPlotOwnershipChangeTo"; } }
        /// <summary>The table the CRUD selects read.</summary>
        public const string V = "tbPlotOwnershipChangeTo";
        /// <summary>Messages of the CRUD checks.</summary>
        public const string RecordDeletedByAnotherUser = "The record was deleted by another user.";
        public const string RecordIsOld = "The record was changed by another user. Please reload it.";
        public const string ColumnDeniedException = "The column or value is not allowed.";

        public override string ToString()
        {
            // Removes every quote from the parameter form, so entry id 7 and owner 12 read as
            // {entryId:7,owner:12,...}.
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{'", "{").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns the single-quoted form into double-quoted text and lowercases True and False.
            // The default withParents loads the change, owner and witness and nests each. SysRef
            // is written without escaping, so any quote in it is changed by these replacements
            // too.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{'", "{").Replace("'", @"""").Replace("True", "true").Replace("False", "false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A key or entry id below 1 drops its pair. An interest of exactly 0 is written as
            // null. Any other value uses decimal.ToString under the current culture, so 12.5 may
            // print as 12,5. Nullable audit values become null when absent, and IsDeleted and
            // SysRowVersion are always written. The witness pair appears only when WitnessFK has a
            // value, and it comes last. With withParents each parent's own output is nested, which
            // triggers its lazy query.
            return "{" +
                 (EntryID >= 1 ? "'entryId':'" + EntryID.ToString() + "'," : "") +
                 (PlotOwnershipChangeFK >= 1 ? (withParents ? "'plotOwnershipChange':" + PlotOwnershipChangePlotOwnershipChangeFK.ToStringUrlParameters(withParents) + "," : "'plotOwnershipChange':'" + PlotOwnershipChangeFK.ToString() + "'," ) : "") +
                 (OwnerFK >= 1 ? (withParents ? "'owner':" + CustomerOwnerFK.ToStringUrlParameters(withParents) + "," : "'owner':'" + OwnerFK.ToString() + "'," ) : "") +
                 (OwnershipInterestPercent == 0 ? "'ownershipInterestPercent':null" : "'ownershipInterestPercent':'" + OwnershipInterestPercent.ToString() + "'") + "," +
                  (!CreatedBy.HasValue ? "'createdBy':null" : "'createdBy':'" + CreatedBy.ToString() + "'") + "," +
                  (!CreatedOn.HasValue ? "'createdOn':null" : "'createdOn':'" + CreatedOn.ToString() + "'") + "," +
                  (!UpdatedBy.HasValue ? "'updatedBy':null" : "'updatedBy':'" + UpdatedBy.ToString() + "'") + "," +
                  (!UpdatedOn.HasValue ? "'updatedOn':null" : "'updatedOn':'" + UpdatedOn.ToString() + "'") + "," +
                  "'isDeleted':'" + IsDeleted.ToString() + "'," +
                  "'sysRowVersion':'" + SysRowVersion.ToString() + "'" + "," +
                  (string.IsNullOrEmpty(SysRef) ? "'sysRef':null" : "'sysRef':'" + SysRef + "'") + "," +
                 (WitnessFK.HasValue ? (withParents ? "'noncorporateWitness':" + NoncorporateWitnessFK.ToStringUrlParameters(withParents) + "," : "'noncorporateWitness':'" + WitnessFK.ToString() + "'," ) : "") +
             "}";
        }

        public string ToStringUrl()
        {
            // Strips braces and quotes so the pairs read key:value,key:value; no URL encoding
            // happens in this method.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("'", "");
        }

        private static string _SysDataSP = "spSysData2";
        /// <summary>
        /// Static, so one value serves every query builder of this class on every thread. The
        /// setter redirects all later EXEC strings, and the private getter lets outside code write
        /// it but not read it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns SQL text for the caller to execute, not rows. The user and session ids fall
            // back to -1 when the session lacks them. The page values use the invariant culture so
            // they stay plain digits. Example: ALL("", 3, 10) ends with @pageNo=3, @pageSize=10.
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnershipChangeTo_ALL', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
   
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnershipChangeTo_ROW_FIRST', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnershipChangeTo_ROW_LAST', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnershipChangeTo_ROW_PREVIOUS', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnershipChangeTo_ROW_NEXT', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }


       


        /// <summary>
        /// Backing fields are hidden from the debugger, so watch windows show only the public
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _PlotOwnershipChangeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _OwnerFK;
        /// <summary>
        /// Zero here serializes as null, so a stored zero interest cannot be told apart from an
        /// unset one in the text forms.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _OwnershipInterestPercent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
        /// <summary>
        /// The only nullable key. Its absence omits the witness pair and the witness lookup
        /// entirely.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WitnessFK;


        private PlotOwnershipChange _PlotOwnershipChangePlotOwnershipChangeFK;
        /// <summary>
        /// Entity Framework annotations tie this navigation to PlotOwnershipChangeFK and to the
        /// named property on PlotOwnershipChange.
        /// </summary>
        [InverseProperty("PlotOwnershipChangeToPlotOwnershipChangeFKs")]
        [ForeignKey("PlotOwnershipChangeFK")]
        public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnershipChangeFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first row found is
                // stored. If nothing is found the cache stays null, so the next read queries
                // again.
                if (PlotOwnershipChangeFK >= 1) { return _PlotOwnershipChangePlotOwnershipChangeFK ?? (_PlotOwnershipChangePlotOwnershipChangeFK = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID = " + PlotOwnershipChangeFK.ToString()).FirstOrDefault()); }
                else { return null; }
            }
        }

        private Customer _CustomerOwnerFK;
        [InverseProperty("PlotOwnershipChangeToOwnerFKs")]
        [ForeignKey("OwnerFK")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                // Same lazy load against the customer table. The owner is a customer row, while
                // the witness is a noncorporate row.
                if (OwnerFK >= 1) { return _CustomerOwnerFK ?? (_CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + OwnerFK.ToString()).FirstOrDefault()); }
                else { return null; }
            }
        }

        private Noncorporate _NoncorporateWitnessFK;
        [InverseProperty("PlotOwnershipChangeToWitnessFKs")]
        [ForeignKey("WitnessFK")]
        public virtual Noncorporate NoncorporateWitnessFK
        {
            get
            {
                // Unlike the other keys, any value runs the query, including 0 or a negative one;
                // only a missing value returns null.
                if (WitnessFK != null) { return _NoncorporateWitnessFK ?? (_NoncorporateWitnessFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + WitnessFK.ToString()).FirstOrDefault()); }
                else { return null; }
            }
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int OwnerFK { get { return _OwnerFK; } set { _OwnerFK = value; } }
        /// <summary>
        /// Decimal, so percentages keep their fraction; ToStringUrlParameters maps 0 to null.
        /// </summary>
        public decimal OwnershipInterestPercent { get { return _OwnershipInterestPercent; } set { _OwnershipInterestPercent = value; } }
        public int PlotOwnershipChangeFK { get { return _PlotOwnershipChangeFK; } set { _PlotOwnershipChangeFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Setting this to null makes the formatters omit the witness.
        /// </summary>
        public int? WitnessFK { get { return _WitnessFK; } set { _WitnessFK = value; } }
    }


}
