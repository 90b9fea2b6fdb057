/*
 * Holds one row of tbReportDownload, turns it into parameter-style text and loads its linked rows
 * on demand. ToStringUrlParameters builds a "?Name=value&...x=1" string from the column
 * properties, and ToString, ToStringJson and ToStringUrl each reshape that string by text
 * replacement. When withParents is set, each foreign-key pair is replaced by the linked object's
 * own parameter text. That object comes from one of two caching navigation properties, which query
 * through DTO. The static ALL and Row methods return EXEC command text for the procedure named in
 * SysDataSP, starting with the current session's user id and session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [Table("tbReportDownload", Schema = "dbo")]
    public partial class ReportDownload {

        /// <summary>
        /// Leaves every column at its default: ints are 0, nullables are empty and strings are
        /// null. For such an instance ToStringUrlParameters returns
        /// "?EntryID=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;x=1".
        /// </summary>
        public ReportDownload() {
        }

        public string _ModelName {
            get {
                return "ReportDownload";
            }
        }
        public string _TableName {
            get {
                return "tbReportDownload";
            }
        }
        /// <summary>The table (as _TableName), which CRUD.BusinessRuleOverride-ReportDownload.cs writes its rows to.</summary>
        public static string ViewNAME => new ReportDownload()._TableName;
        /// <summary>
        /// Names all twelve columns and has no WHERE clause, so running it as it stands returns
        /// every row, including rows whose IsDeleted is set.
        /// </summary>
        public string _SelectSQL {
            get {
                return "Select EntryID, ReportNameUserFK, ReportFullPath, RequestedBy, DuplicateCount, SysRef, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion from tbReportDownload";
            }
        }

        /// <summary>
        /// Uses the form without parents and removes every "&amp;", so the pairs run together. For
        /// EntryID 5, IsDeleted false and SysRowVersion 3 the result is
        /// "?EntryID=5IsDeleted=FalseSysRowVersion=3x=1", which can't be split back into pairs.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("ErpWeb.Services.Models.", "").Replace("ErpWeb.Services.Models.", "?").Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents true, so linked rows are nested inline and may be read from the
        /// database here if they are not cached yet. It keeps "&amp;", drops newlines, turns tabs
        /// into spaces and halves runs of spaces in a single pass, so four spaces end as two.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("ErpWeb.Services.Models.", "").Replace("ErpWeb.Services.Models.", "?").Replace(Environment.NewLine, "").Replace("\t", " ").Replace("  ", " ");
        }

        /// <summary>
        /// Emits pairs in a fixed order, each ending in "&amp;", and closes with "x=1" so the text
        /// never ends in "&amp;". An EntryID below 1 still emits "EntryID=&amp;" with an empty
        /// value. Other int columns below 1, empty nullables, and null or empty strings are left
        /// out, while IsDeleted and SysRowVersion always appear. Values are inserted as they are,
        /// and dates use the current culture. With withParents false, ReportNameUserFK 4 gives
        /// "ReportNameUserFK=4&amp;". With it true, the pair becomes the related object's own text,
        /// which itself starts with "?".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            var val = "?" + (this.EntryID < 1 ? "EntryID=&" : "EntryID=" + 
                this.EntryID.ToString() + "&") + ((this.ReportNameUserFK < 1 ? "" : !withParents ? 
                    "ReportNameUserFK=" + this.ReportNameUserFK.ToString() + "&" : "ReportNameUserReportNameUserFK=" + 
                    this.ReportNameUserReportNameUserFK.ToStringUrlParameters(withParents) + "&")) + ((this.RequestedBy < 1 ? "" : !withParents ? 
                        "RequestedBy=" + this.RequestedBy.ToString() + "&" : "NoncorporateRequestedBy=" + 
                        this.NoncorporateRequestedBy.ToStringUrlParameters(withParents) + "&")) + (this.DuplicateCount < 1 ? "" : "DuplicateCount=" + 
                            this.DuplicateCount.ToString() + "&") + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + 
                                this.CreatedBy.ToString() + "&") + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + 
                                    this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + 
                                        this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + 
                                            this.UpdatedOn.ToString() + "&") + "IsDeleted=" + 
                                                this.IsDeleted.ToString() + "&" + "SysRowVersion=" + 
                                                    this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + 
                                                        this.SysRef + "&") + (string.IsNullOrEmpty(this.ReportFullPath) ? "" : "ReportFullPath=" + 
                                                            this.ReportFullPath + "&") + "x=1";
            return val;
        }

        /// <summary>
        /// Starts from the form without parents and deletes every "?", "x=1" and "&amp;" wherever
        /// it occurs, including inside values. The EntryID 5 row above gives
        /// "EntryID=5IsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("x=1", "").Replace("&", "");
        }

        /// <summary>
        /// Appends " ReportDownloadFK=" and this row's EntryID to whatever sqlFilter holds and
        /// passes the result to DTO.ReportDownloadDuplicate_X. With an empty filter and EntryID 7
        /// the argument is " ReportDownloadFK=7". The body has no await, so the returned task is
        /// already complete.
        /// </summary>
        public virtual async Task<ICollection<ReportDownloadDuplicate>> ReportDownloadDuplicateReportDownloadFKs(String sqlFilter = "") {
            var val = DTO.ReportDownloadDuplicate_X(sqlFilter + " ReportDownloadFK=" + this.EntryID.ToString());
            return val;
        }

        [InverseProperty("ReportDownloadReportNameUserFKs")]
        [ForeignKey("ReportNameUserFK")]
        public virtual ReportNameUser ReportNameUserReportNameUserFK {
            get {
                ReportNameUser val = null;
                if (this.ReportNameUserFK >= 1) {
                    val = _ReportNameUserReportNameUserFKCache ?? (_ReportNameUserReportNameUserFKCache = DTO.ReportNameUser_X("SELECT * FROM tbReportNameUser WHERE EntryID = " + this.ReportNameUserFK.ToString()).FirstOrDefault());
                }
                return val;
            }

        }

        [ForeignKey("RequestedBy")]
        [InverseProperty("ReportDownloadRequestedBys")]
        public virtual Noncorporate NoncorporateRequestedBy {
            get {
                Noncorporate val = null;
                if (this.RequestedBy >= 1) {
                    val = _NoncorporateRequestedByCache ?? (_NoncorporateRequestedByCache = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.RequestedBy.ToString()).FirstOrDefault());
                }
                return val;
            }

        }

        /// <summary>
        /// The attribute hides these fields from debugger variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldEntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldReportNameUserFK;
        /// <summary>
        /// Filled by the first read of ReportNameUserReportNameUserFK that finds a row, and lives
        /// as long as this instance. Nothing in the class resets it.
        /// </summary>
        private ReportNameUser _ReportNameUserReportNameUserFKCache;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldRequestedBy;
        private Noncorporate _NoncorporateRequestedByCache;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldDuplicateCount;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> fieldCreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> fieldCreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> fieldUpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> fieldUpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool fieldIsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long fieldSysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fieldSysRef;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fieldReportFullPath;

        /// <summary>
        /// Static, so a single value is shared by every instance and caller in the process. Its
        /// trailing space plus the space the builders add leaves two spaces before the first
        /// argument, which EXEC accepts.
        /// </summary>
        private static string _sysDataSP = "usp_ERP_DataSource ";

        /// <summary>
        /// Writable from outside but readable only inside this class. Setting it redirects all
        /// later command text built by this class to another procedure name.
        /// </summary>
        public static string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Arguments go in this order: user id, session id, search, page number, page size. The
        /// page numbers are formatted with the invariant culture, so they don't vary with server
        /// settings. With pageNo 2 and pageSize 25 the text ends in ", 2, 25", after whatever
        /// SingleQuotesExceptNull and valNull returned for the session id and search.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + 
                ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
            return val;
        }

        /// <summary>
        /// Passes the user id, session id, search and id in that order. RowLast, RowPrevious and
        /// RowNext build exactly the same text from the same arguments, so nothing in the command
        /// tells these four apart.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
            return val;
        }

        public static string RowLast(int id, string search = "") {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
            return val;
        }

        public static string RowPrevious(int id, string search = "") {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
            return val;
        }

        public static string RowNext(int id, string search = "") {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
            return val;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DuplicateCount { get; set; }
        /// <summary>
        /// EntryID and the two foreign-key ints treat values below 1 as unset:
        /// ToStringUrlParameters blanks or skips them, and the navigation getters skip the query.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string ReportFullPath { get; set; }
        public int ReportNameUserFK { get; set; }
        public int RequestedBy { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
