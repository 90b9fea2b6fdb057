/*
 * Maps one row of the dbo table tbDataChangeRequestProcessingException onto private backing fields
 * exposed through plain properties. It can render itself as query-string text, JSON-like text or a
 * compact string. Parent rows load lazily on first access and are cached in private fields. Static
 * methods build Exec command strings for the row's stored procedure, tagged with the current
 * session's user and session ID, either for paging or for moving to a neighbouring row. All those
 * commands take their schema prefix from one static SysDataSP that is shared by every instance.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Security.Claims;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    // ************************************************************************************
    // tbDataChangeRequestProcessingException
    // <summary>
    /// Container Class for tbDataChangeRequestProcessingException
    /// </summary>
    // ************************************************************************************

    [Table("tbDataChangeRequestProcessingException", Schema = "dbo")]
    public partial class DataChangeRequestProcessingException
    {
        #region Fields
        #region Fields
        // Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DataChangeRequestFK;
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
        private Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        #endregion
        // End of Variables
        #region Foreign Keys Fields
        // Parent Fields
        private DataChangeRequest DataChangeRequestDataChangeRequestFK_; // DataChangeRequest_X
        /// <summary>
        /// Cache slots behind the lazy parent getters; they stay null until the first read with a
        /// key of 1 or more finds a row.
        /// </summary>
        private ExceptionType ExceptionTypeExceptionTypeFK_; // ExceptionType_X
        #endregion
        #endregion
        #region Constructors
        #region Constructors
        /// <summary>
        /// Leaves every int at zero, so both parent getters return null and ToStringUrlParameters
        /// skips EntryID and the foreign keys until they are set.
        /// </summary>
        public DataChangeRequestProcessingException()
        {
        }

        #endregion
        #endregion
        #region Model Info
        #region Model Info
        public string _ModelName => "DataChangeRequestProcessingException";
        public string _TableName => "tbDataChangeRequestProcessingException";
        /// <summary>
        /// Names the procedure with a fixed dbo prefix, while ALL and the Row methods put SysDataSP
        /// in front of the same procedure name.
        /// </summary>
        public string _SelectSQL => "dbo.spDataChangeRequestProcessingException_ALL";
        #endregion
        #endregion
        #region ToString
        #region ToString
        /// <summary>
        /// Strips the trailing "&amp;undefined" sentinel, so EntryID=5 with nothing else optional
        /// set gives "?EntryID=5&amp;DateRaised=…&amp;IsDeleted=False&amp;SysRowVersion=0"; a
        /// record with no optional parts cannot become an empty "?undefined".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace(@"}?",@"}").Replace(@"?undefined",@"").Replace("&undefined","");
        /// <summary>
        /// Includes parent text by default, then turns every ? into { and every &amp; into a comma,
        /// including any inside note values, and turns double quotes into apostrophes; each nested
        /// parent keeps its own "undefined" tail.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(@"}?",@"}").Replace(@"?undefined",@"").Replace(@"""",@"'").Replace(@"?",@"{").Replace(@"&",@",");
        /// <summary>
        /// Appends each field as "name=value&amp;" and ends with the literal "undefined", so every
        /// caller can strip one known sentinel instead of a trailing ampersand. Keys below 1, null
        /// or empty strings and empty nullables are left out, but DateRaised, IsDeleted and
        /// SysRowVersion are always written. When withParents is true, each foreign key is replaced
        /// by the parent's own nested parameter string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "?" +
            ((EntryID < 1) ? "" : @"EntryID=" + EntryID + "&") +
            ((DataChangeRequestFK < 1) ? "" : !withParents ? "DataChangeRequestFK=" + DataChangeRequestFK + "&" : "DataChangeRequestDataChangeRequestFK=" + DataChangeRequestDataChangeRequestFK.ToStringUrlParameters(withParents) + "&") +
            ((ExceptionTypeFK < 1) ? "" : withParents ? "ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK + "&") +
            @"DateRaised=" + DateRaised + "&" +
            ((!DateResolved.HasValue) ? "" : @"DateResolved=" + DateResolved + "&") +
            ((string.IsNullOrEmpty(ExceptionNotes)) ? "" : @"ExceptionNotes=" + ExceptionNotes + "&") +
            ((string.IsNullOrEmpty(ResolutionNotes)) ? "" : @"ResolutionNotes=" + ResolutionNotes + "&") +
            ((!CreatedBy.HasValue) ? "" : @"CreatedBy=" + CreatedBy + "&") +
            ((!CreatedOn.HasValue) ? "" : @"CreatedOn=" + CreatedOn + "&") +
            ((!UpdatedBy.HasValue) ? "" : @"UpdatedBy=" + UpdatedBy + "&") +
            ((!UpdatedOn.HasValue) ? "" : @"UpdatedOn=" + UpdatedOn + "&") +
            @"IsDeleted=" + IsDeleted + "&" +
            @"SysRowVersion=" + SysRowVersion + "&" +
            ((string.IsNullOrEmpty(SysRef)) ? "" : @"SysRef=" + SysRef + "&") +
            "undefined";
        }
        /// <summary>
        /// Removes every ?, &amp; and "undefined" with no separator left between pairs, so
        /// EntryID=5 gives "EntryID=5DateRaised=…".
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters(false).Replace(@"?",@"").Replace(@"undefined",@"").Replace(@"&",@"");
        #endregion
        #endregion
        #region Foreign Keys
        #region Foreign Keys
        // Lazy Parents
        [ForeignKey(@"DataChangeRequestFK")]
        [InverseProperty(@"DataChangeRequestProcessingExceptionDataChangeRequestFKs")]
        public virtual DataChangeRequest DataChangeRequestDataChangeRequestFK { get { return (DataChangeRequestFK < 1) ? null : DataChangeRequestDataChangeRequestFK_ ?? (DataChangeRequestDataChangeRequestFK_ = DTO.DataChangeRequest_X(@"SELECT * FROM tbDataChangeRequest WHERE EntryID=" + DataChangeRequestFK).FirstOrDefault()); } }
        /// <summary>
        /// Both parent getters return null for a key below 1. Otherwise the first read runs a
        /// SELECT by EntryID and caches the first row. A parent that is not found is not cached, so
        /// later reads query again. A parent that is already cached keeps being returned even after
        /// the foreign key changes.
        /// </summary>
        [ForeignKey(@"ExceptionTypeFK")]
        [InverseProperty(@"DataChangeRequestProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK { get { return (ExceptionTypeFK < 1) ? null : ExceptionTypeExceptionTypeFK_ ?? (ExceptionTypeExceptionTypeFK_ = DTO.ExceptionType_X(@"SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK).FirstOrDefault()); } }
        #endregion
        #endregion
        #region Sql
        #region Sql
        /// <summary>
        /// Set once when the type is initialised, from Sessions.DefaultSysDataSP.
        /// </summary>
        private static string _SysDataSP = Sessions.DefaultSysDataSP;
        /// <summary>
        /// Static with a public setter, so an assignment changes the prefix for every later command
        /// from this class, for all callers.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + ".spDataChangeRequestProcessingException_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") { return "Exec " + SysDataSP + ".spDataChangeRequestProcessingException_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "Exec " + SysDataSP + ".spDataChangeRequestProcessingException_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "Exec " + SysDataSP + ".spDataChangeRequestProcessingException_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "Exec " + SysDataSP + ".spDataChangeRequestProcessingException_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endregion
        #endregion
        /// <summary>
        /// These properties only read and write their backing fields with no checks, so a key set
        /// to 0 or below has the same effect as no key at all.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int DataChangeRequestFK { get { return _DataChangeRequestFK; } set { _DataChangeRequestFK = value; } }
        public DateTime DateRaised { get { return _DateRaised; } set { _DateRaised = value; } }
        public DateTime? DateResolved { get { return _DateResolved; } set { _DateResolved = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string ExceptionNotes { get { return _ExceptionNotes; } set { _ExceptionNotes = value; } }
        public int ExceptionTypeFK { get { return _ExceptionTypeFK; } set { _ExceptionTypeFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Auto-property with no backing field and no table column of its own; it is never written
        /// by the ToString methods.
        /// </summary>
        public string Message { get; set; }
        public string ResolutionNotes { get { return _ResolutionNotes; } set { _ResolutionNotes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when it is zero.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
