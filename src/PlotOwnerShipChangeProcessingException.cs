/*
 * Maps one row of the dbo processing-exception table to an object, formats it as text for display,
 * JSON or URLs, and builds EXEC strings for a shared stored procedure. All three formatters start
 * from ToStringUrlParameters and differ only in the character replacements applied afterwards. The
 * query builders are static. They read the procedure name from one shared static field and stamp
 * each call with the session's user and session ids. The two parent objects load lazily through
 * the DTO readers the first time they are read with a positive key.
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

    [Table("tbPlotOwnerShipChangeProcessingException", Schema = "dbo")]
    public partial class PlotOwnerShipChangeProcessingException
    {
        public PlotOwnerShipChangeProcessingException() { }
        /// <summary>
        /// Constant names of the model, its table and an unfiltered select over it; they never vary
        /// per instance.
        /// </summary>
        public string _ModelName { get { return "PlotOwnerShipChangeProcessingException"; } }
        public string _TableName { get { return "tbPlotOwnerShipChangeProcessingException"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbPlotOwnerShipChangeProcessingException"; } }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{'", "{").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns the single-quoted parameter form into double-quoted text and lowercases True
            // and False for the IsDeleted flag. The default withParents loads each parent and
            // nests it. JsonText has already replaced quote characters in note text, so the quote
            // replacements here leave that text alone.
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{'", "{").Replace("'", @"""").Replace("True", "true").Replace("False", "false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds the single-quoted form that every other formatter uses. An entry id or key
            // below 1 drops its pair entirely. With withParents the parent's own output is nested,
            // which queries the parent on first access; otherwise only the bare key is written.
            // DateRaised, IsDeleted and SysRowVersion are always written. Missing nullable values
            // and null or empty strings become the literal null. Example: EntryID 0 and
            // ExceptionTypeFK 4 give
            // {'exceptionType':'4','dateRaised':'...','dateResolved':null,...}.
            return "{" +
                 (EntryID >= 1 ? "'entryId':'" + EntryID.ToString() + "'," : "") +
                 (PlotOwnerShipChangeFK >= 1 ? (withParents ? "'plotOwnershipChange':" + PlotOwnershipChangePlotOwnerShipChangeFK.ToStringUrlParameters(withParents) + "," : "'plotOwnerShipChange':'" + PlotOwnerShipChangeFK.ToString() + "'," ) : "") +
                 (ExceptionTypeFK >= 1 ? (withParents ? "'exceptionType':" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "," : "'exceptionType':'" + ExceptionTypeFK.ToString() + "'," ) : "") +
                  "'dateRaised':'" + DateRaised.ToString() + "'," +
                  (!DateResolved.HasValue ? "'dateResolved':null" : "'dateResolved':'" + DateResolved.ToString() + "'") + "," +
                  (string.IsNullOrEmpty(ExceptionNotes) ? "'exceptionNotes':null" : "'exceptionNotes':'" + JsonText(ExceptionNotes) + "'") + "," +
                  (string.IsNullOrEmpty(ResolutionNotes) ? "'resolutionNotes':null" : "'resolutionNotes':'" + JsonText(ResolutionNotes) + "'") + "," +
                  (!CreatedBy.HasValue ? "'createdBy':null" : "'createdBy':'" + CreatedBy.ToString() + "'") + "," +
                  (!CreatedOn.HasValue ? "'createdOn':null" : "'createdOn':'" + CreatedOn.ToString() + "'") + "," +
                  (!UpdatedBy.HasValue ? "'updatedBy':null" : "'updatedBy':'" + UpdatedBy.ToString() + "'") + "," +
                  (!UpdatedOn.HasValue ? "'updatedOn':null" : "'updatedOn':'" + UpdatedOn.ToString() + "'") + "," +
                  "'isDeleted':'" + IsDeleted.ToString() + "'," +
                  "'sysRowVersion':'" + SysRowVersion.ToString() + "'" + "," +
                  (string.IsNullOrEmpty(SysRef) ? "'sysRef':null" : "'sysRef':'" + JsonText(SysRef) + "'") +
             "}";
        }

        public string ToStringUrl()
        {
            // Strips braces and quotes so the pairs read key:value,key:value; no URL encoding
            // happens in this method.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("'", "");
        }

        private static string JsonText(string value)
        {
            string escaped = JsonConvert.ToString(value);
            return escaped.Substring(1, escaped.Length - 2).Replace("\\\"", "\\u0022").Replace("'", "\\u0027");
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
            // they stay plain digits. Example: ALL("", 2, 50) ends with @pageNo=2, @pageSize=50.
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnerShipChangeProcessingException_ALL', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
   
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnerShipChangeProcessingException_ROW_FIRST', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnerShipChangeProcessingException_ROW_LAST', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnerShipChangeProcessingException_ROW_PREVIOUS', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @sysAction='PlotOwnerShipChangeProcessingException_ROW_NEXT', @sysUser='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @sysSession='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @search=" + MyCode.Utils.valNull(search) + ", @entryId=" + id.ToString(CultureInfo.InvariantCulture);
        }


       


        /// <summary>
        /// Backing fields are hidden from the debugger, so watch windows show only the public
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _PlotOwnerShipChangeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ExceptionTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _DateRaised;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;


        private PlotOwnershipChange _PlotOwnershipChangePlotOwnerShipChangeFK;
        /// <summary>
        /// Entity Framework annotations tie this navigation to PlotOwnerShipChangeFK and to the
        /// named property on PlotOwnershipChange.
        /// </summary>
        [InverseProperty("PlotOwnerShipChangeProcessingExceptionPlotOwnerShipChangeFKs")]
        [ForeignKey("PlotOwnerShipChangeFK")]
        public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnerShipChangeFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first row found is
                // stored. If nothing is found the cache stays null, so the next read queries
                // again.
                if (PlotOwnerShipChangeFK >= 1) { return _PlotOwnershipChangePlotOwnerShipChangeFK ?? (_PlotOwnershipChangePlotOwnerShipChangeFK = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID = " + PlotOwnerShipChangeFK.ToString()).FirstOrDefault()); }
                else { return null; }
            }
        }

        private ExceptionType _ExceptionTypeExceptionTypeFK;
        [InverseProperty("PlotOwnerShipChangeProcessingExceptionExceptionTypeFKs")]
        [ForeignKey("ExceptionTypeFK")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same lazy load as the parent change, against the exception type table.
                if (ExceptionTypeFK >= 1) { return _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault()); }
                else { return null; }
            }
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Not nullable, so the formatters always write it; an unset value prints
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DateRaised { get { return _DateRaised; } set { _DateRaised = value; } }
        public DateTime? DateResolved { get { return _DateResolved; } set { _DateResolved = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string ExceptionNotes { get { return _ExceptionNotes; } set { _ExceptionNotes = value; } }
        public int ExceptionTypeFK { get { return _ExceptionTypeFK; } set { _ExceptionTypeFK = value; } }
        /// <summary>
        /// Written as True or False; only ToStringJson lowercases it.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int PlotOwnerShipChangeFK { get { return _PlotOwnerShipChangeFK; } set { _PlotOwnerShipChangeFK = value; } }
        public string ResolutionNotes { get { return _ResolutionNotes; } set { _ResolutionNotes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }


}
