/*
 * Maps one row of dbo.tbVesselOwnershipAppnProcessingException to an entity with plain backing
 * fields. It also turns the row into text, loads its two parent records on demand and builds EXEC
 * strings for a stored procedure. ToStringUrlParameters is the single serializer, and ToString,
 * ToStringJson and ToStringUrl only rewrite its separators. The parent properties query through
 * DTO on first read and keep the result in private fields. All the static builders share the
 * settable SysDataSP and the current session's user and session IDs.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselOwnershipAppnProcessingException", Schema = "dbo")]
    public partial class VesselOwnershipAppnProcessingException
    {

        /// <summary>
        /// Leaves every field at its default: EntryID and both FKs stay 0, so the serializer writes
        /// EntryID as null, omits both FKs, and the parent properties return null. DateRaised stays
        /// DateTime.MinValue.
        /// </summary>
        public VesselOwnershipAppnProcessingException()
        {
        }

        #region Row Details

        #region Singular
        //
        // Summary:
        //     _EntryID
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// A value below 1 means no parent: ToStringUrlParameters leaves the field out and
        /// VesselOwnershipAppnVesselOwnershipAppnFK returns null without querying.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _VesselOwnershipAppnFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ExceptionTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateRaised;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateResolved;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ExceptionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResolutionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        #endregion


        #region Plural
        /// <summary>
        /// Holds the parent loaded on first read. Null means either not yet loaded or no matching
        /// row, and the getter queries again in both cases.
        /// </summary>
        private VesselOwnershipAppn _DTOVesselOwnershipAppnVesselOwnershipAppnFK;
        private ExceptionType _DTOExceptionTypeExceptionTypeFK;
        #endregion
        #endregion







        #region Model
        /// <summary>
        /// Both names lack the tb prefix carried by the Table attribute.
        /// </summary>
        public string _ModelName { get { return "VesselOwnershipAppnProcessingException"; } }
        public string _TableName { get { return "VesselOwnershipAppnProcessingException"; } }
        public string _SelectSQL { get { return ""; } }


        /// <summary>
        /// Maps "|" to ":" and "¬" to ";", then strips every comma, including commas inside notes.
        /// For example, ";EntryID|7,SysRef|null,;" becomes ";EntryID:7SysRef:null;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("|", ":").Replace("¬", ";").Replace(",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, so each present FK can trigger a database read.
            // Backslashes are doubled before double quotes become single quotes. Each CR-LF pair
            // becomes the two characters backslash and t. Commas are kept as field separators.
            return ToStringUrlParameters(withParents).Replace("|", ":").Replace("¬", ";").Replace("\\", @"\\").Replace("\"", "'").Replace("\r\n", "\\t");
        }
        /// <summary>
        /// Emits ";Name|value," pairs between a leading and a trailing ";". Absent strings,
        /// nullables and an EntryID below 1 become the literal null, while FKs below 1 are dropped
        /// entirely. With withParents, an FK's value is replaced by the parent's own serialization
        /// plus ";", recursing with the same flag. Example: EntryID 7, VesselOwnershipAppnFK 3,
        /// ExceptionTypeFK 0 and withParents false gives
        /// ";EntryID|7,VesselOwnershipAppnFK|3,DateRaised|…". Dates use the current culture's
        /// default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ";" +
                "EntryID|" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + "," +
                (this.VesselOwnershipAppnFK < 1 ? "" : withParents ? "VesselOwnershipAppnFK|" + this.VesselOwnershipAppnVesselOwnershipAppnFK.ToStringUrlParameters(withParents) + ";" : "VesselOwnershipAppnFK|" + this.VesselOwnershipAppnFK.ToString() + ",") +
                (this.ExceptionTypeFK < 1 ? "" : withParents ? "ExceptionTypeFK|" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + ";" : "ExceptionTypeFK|" + this.ExceptionTypeFK.ToString() + ",") +
                "DateRaised|" + (this.DateRaised).ToString() + "," +
                "DateResolved|" + (!this.DateResolved.HasValue ? "null" : this.DateResolved.ToString()) + "," +
                "ExceptionNotes|" + (string.IsNullOrEmpty(this.ExceptionNotes) ? "null" : this.ExceptionNotes) + "," +
                "ResolutionNotes|" + (string.IsNullOrEmpty(this.ResolutionNotes) ? "null" : this.ResolutionNotes) + "," +
                "CreatedBy|" + (!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString()) + "," +
                "CreatedOn|" + (!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString()) + "," +
                "UpdatedBy|" + (!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString()) + "," +
                "UpdatedOn|" + (!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString()) + "," +
                "IsDeleted|" + (this.IsDeleted).ToString() + "," +
                "SysRowVersion|" + (this.SysRowVersion).ToString() + "," +
                "SysRef|" + (string.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef) + "," +
                ";";
        }
        public string ToStringUrl()
        {
            // Removes semicolons and commas but keeps the pipes, so ";EntryID|7,SysRef|null,;"
            // becomes "EntryID|7SysRef|null".
            return ToStringUrlParameters(false).Replace(";", "").Replace(";", "").Replace(",", "");
        }
        #endregion




        #region Properties
        #endregion






        #region Foreign keys
        /// <summary>
        /// (VesselOwnershipAppnFK) 
        /// </summary>

        [ForeignKey("VesselOwnershipAppnFK"), InverseProperty("VesselOwnershipAppnProcessingExceptionVesselOwnershipAppnFKs")]
        public virtual VesselOwnershipAppn VesselOwnershipAppnVesselOwnershipAppnFK
        {
            get
            {
                // Only queries when the key is at least 1. The SQL text is built from the integer
                // key, and the first row returned by DTO is stored in the cache field. A lookup
                // that finds nothing yields null, which is not cached. Changing
                // VesselOwnershipAppnFK after a successful read does not clear the cache, so the
                // old parent keeps being returned.
                if (this.VesselOwnershipAppnFK >= 1)
                {
                    return _DTOVesselOwnershipAppnVesselOwnershipAppnFK == null ? _DTOVesselOwnershipAppnVesselOwnershipAppnFK = DTO.VesselOwnershipAppn_X("SELECT * FROM tbVesselOwnershipAppn WHERE tbVesselOwnershipAppn.EntryID = " + this.VesselOwnershipAppnFK.ToString()).FirstOrDefault() : _DTOVesselOwnershipAppnVesselOwnershipAppnFK;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// (ExceptionTypeFK) 
        /// </summary>

        [ForeignKey("ExceptionTypeFK"), InverseProperty("VesselOwnershipAppnProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same load-once pattern as the other parent: ExceptionTypeFK below 1 returns
                // null, otherwise tbExceptionType is read once through DTO and cached.
                if (this.ExceptionTypeFK >= 1)
                {
                    return _DTOExceptionTypeExceptionTypeFK == null ? _DTOExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE tbExceptionType.EntryID = " + this.ExceptionTypeFK.ToString()).FirstOrDefault() : _DTOExceptionTypeExceptionTypeFK;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion






        #region Partial methods
        /// <summary>
        /// Static, so one value is shared by every instance and every request in the process.
        /// Setting SysDataSP changes the procedure name for all later builder calls, and only this
        /// class can read it back.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _DefaultSysDataSP = "VesselOwnershipAppnProcessingException";
        //
        // Summary:
        //     DefaultSysDataSP
        public static string SysDataSP { private get { return _DefaultSysDataSP; } set { _DefaultSysDataSP = value; } }
        //
        // Summary:
        //     Collect_ALL
        //
        // Parameters:
        //   search:
        //
        //   pageNo:
        //
        //   pageSize:
        //
        // Returns:
        //     -
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns SQL text and does not execute it. The user ID from the session is inserted
            // as is, the session ID goes through SingleQuotesExceptNull, and search goes through
            // valNull. Page numbers use the invariant culture, so pageNo 2 and pageSize 25 give
            // "@PageNumber = 2, @RowsPerPage = 25" whatever the UI culture.
            return "EXEC [dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchWhere = " + Utils.valNull(search) + ", " +
                "@PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@RowsPerPage = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        //
        // Summary:
        //     Collect_RowFirst
        //
        // Parameters:
        //   id:
        //
        //   search:
        //
        // Returns:
        //     -
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same session and search prefix as ALL but sends @EntryID instead of paging
            // parameters. For example, id 42 ends the text with "@EntryID = 42".
            return "EXEC [dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchWhere = " + Utils.valNull(search) + ", " +
                "@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        //
        // Summary:
        //     Collect_RowLast
        //
        // Parameters:
        //   id:
        //
        //   search:
        //
        // Returns:
        //     -
        public static string RowLast(int id, string search = "")
        {
            // Produces exactly the same text as RowFirst for the same id and search.
            return "EXEC [dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchWhere = " + Utils.valNull(search) + ", " +
                "@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        //
        // Summary:
        //     Collect_RowPrevious
        //
        // Parameters:
        //   id:
        //
        //   search:
        //
        // Returns:
        //     -
        public static string RowPrevious(int id, string search = "")
        {
            // Produces exactly the same text as RowFirst for the same id and search.
            return "EXEC [dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchWhere = " + Utils.valNull(search) + ", " +
                "@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        //
        // Summary:
        //     Collect_RowNext
        //
        // Parameters:
        //   id:
        //
        //   search:
        //
        // Returns:
        //     -
        public static string RowNext(int id, string search = "")
        {
            // Produces exactly the same text as RowFirst for the same id and search.
            return "EXEC [dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchWhere = " + Utils.valNull(search) + ", " +
                "@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateRaised { get { return _DateRaised; } set { _DateRaised = value; } }
        public DateTime? DateResolved { get { return _DateResolved; } set { _DateResolved = value; } }
        /// <summary>
        /// Values below 1 are serialized as null, the same marker used for an unsaved row.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string ExceptionNotes { get { return _ExceptionNotes; } set { _ExceptionNotes = value; } }
        /// <summary>
        /// Values below 1 make ExceptionTypeExceptionTypeFK return null and drop the key from the
        /// serialized text.
        /// </summary>
        public int ExceptionTypeFK { get { return _ExceptionTypeFK; } set { _ExceptionTypeFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string ResolutionNotes { get { return _ResolutionNotes; } set { _ResolutionNotes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Setting this does not reset the cached parent loaded by
        /// VesselOwnershipAppnVesselOwnershipAppnFK.
        /// </summary>
        public int VesselOwnershipAppnFK { get { return _VesselOwnershipAppnFK; } set { _VesselOwnershipAppnFK = value; } }
    }
}
