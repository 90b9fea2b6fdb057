/*
 * Holds one row of tbReportDownloadDuplicate, which points to a tbReportDownload row through
 * ReportDownloadFK and to two tbNoncorporate rows through DuplicateRequestedBy and
 * DuplicateAuthorisedBy. ToStringUrlParameters builds "?Name=value&...x=1" text, which ToString,
 * ToStringJson and ToStringUrl reshape by replacement. When withParents is set, each linked row is
 * loaded through its caching navigation property and nested as its own parameter text. The nested
 * ReportDownload text is built with the same flag, so it nests that row's links as well. The
 * static ALL and Row methods return EXEC command text for the procedure in SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [Table("tbReportDownloadDuplicate", Schema = "dbo")]
    public partial class ReportDownloadDuplicate {

        /// <summary>
        /// A new instance has ints at 0, nullables empty and strings null, so its parameter text is
        /// "?EntryID=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;x=1".
        /// </summary>
        public ReportDownloadDuplicate() {
        }

        public string _ModelName {
            get {
                return "ReportDownloadDuplicate";
            }
        }
        public string _TableName {
            get {
                return "tbReportDownloadDuplicate";
            }
        }
        /// <summary>
        /// Names twelve columns and has no WHERE clause, so running it as it stands returns every
        /// row, including those whose IsDeleted is set.
        /// </summary>
        public string _SelectSQL {
            get {
                return "Select EntryID, ReportDownloadFK, DuplicateCount, DuplicateRequestedBy, DuplicateAuthorisedBy, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion from tbReportDownloadDuplicate";
            }
        }

        /// <summary>
        /// Removes every "&amp;" from the form without parents. For EntryID 9, Notes "reprint",
        /// IsDeleted false and SysRowVersion 1 it gives
        /// "?EntryID=9Notes=reprintIsDeleted=FalseSysRowVersion=1x=1".
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("ErpWeb.Services.Models.", "").Replace("ErpWeb.Services.Models.", "?").Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents true, so one call can read up to three linked rows here and up
        /// to two more inside the nested ReportDownload. After that it strips newlines and tabs and
        /// halves runs of spaces in a single pass, as in ReportDownload.ToStringJson.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("ErpWeb.Services.Models.", "").Replace("ErpWeb.Services.Models.", "?").Replace(Environment.NewLine, "").Replace("\t", " ").Replace("  ", " ");
        }

        /// <summary>
        /// Pair order is EntryID, ReportDownloadFK, DuplicateCount, both Noncorporate keys, Notes,
        /// the audit columns, IsDeleted, SysRowVersion and SysRef, and the text closes with "x=1".
        /// EntryID below 1 gives "EntryID=&amp;", while other ints below 1, empty nullables and
        /// null or empty strings are omitted. With withParents false, ReportDownloadFK 7 and
        /// DuplicateCount 2 give
        /// "?EntryID=9&amp;ReportDownloadFK=7&amp;DuplicateCount=2&amp;IsDeleted=False&amp;SysRowVersion=1&amp;x=1".
        /// With it true, the key pair becomes
        /// "ReportDownloadReportDownloadFK=?EntryID=7&amp;...x=1&amp;", nesting a full "?" string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            var val = "?" + (this.EntryID < 1 ? "EntryID=&" : "EntryID=" + this.EntryID.ToString() + "&") + 
                ((this.ReportDownloadFK < 1 ? "" : !withParents ? "ReportDownloadFK=" + 
                    this.ReportDownloadFK.ToString() + "&" : "ReportDownloadReportDownloadFK=" + 
                        this.ReportDownloadReportDownloadFK.ToStringUrlParameters(withParents) + 
                            "&")) + (this.DuplicateCount < 1 ? "" : "DuplicateCount=" + this.DuplicateCount.ToString() + "&") + 
                (this.DuplicateRequestedBy < 1 ? "" : !withParents ? "DuplicateRequestedBy=" + 
                    this.DuplicateRequestedBy.ToString() + "&" : "NoncorporateDuplicateRequestedBy=" + 
                        this.NoncorporateDuplicateRequestedBy.ToStringUrlParameters(withParents) + 
                            "&") + (this.DuplicateAuthorisedBy < 1 ? "" : !withParents ? "DuplicateAuthorisedBy=" + 
                                this.DuplicateAuthorisedBy.ToString() + "&" : 
                                    "NoncorporateDuplicateAuthorisedBy=" + 
                                        this.NoncorporateDuplicateAuthorisedBy.ToStringUrlParameters(withParents) + 
                                            "&") + (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") + 
                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + 
                    (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + 
                        this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + 
                            this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + 
                                "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + 
                this.SysRef + "&") + "x=1";
            return val;
        }

        /// <summary>
        /// Deletes every "?", "x=1" and "&amp;", including any inside values. The ReportDownloadFK
        /// 7 example above becomes
        /// "EntryID=9ReportDownloadFK=7DuplicateCount=2IsDeleted=FalseSysRowVersion=1".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("x=1", "").Replace("&", "");
        }

        [ForeignKey("ReportDownloadFK")]
        [InverseProperty("ReportDownloadDuplicateReportDownloadFKs")]
        public virtual ReportDownload ReportDownloadReportDownloadFK {
            get {
                ReportDownload val = null;
                if (this.ReportDownloadFK >= 1) {
                    val = _ReportDownloadReportDownloadFKCache ?? (_ReportDownloadReportDownloadFKCache = DTO.ReportDownload_X("SELECT * FROM tbReportDownload WHERE EntryID = " + this.ReportDownloadFK.ToString()).FirstOrDefault());
                }
                return val;
            }

        }

        [ForeignKey("DuplicateRequestedBy")]
        [InverseProperty("ReportDownloadDuplicateDuplicateRequestedBys")]
        public virtual Noncorporate NoncorporateDuplicateRequestedBy {
            get {
                Noncorporate val = null;
                if (this.DuplicateRequestedBy >= 1) {
                    val = _NoncorporateDuplicateRequestedByCache ?? (_NoncorporateDuplicateRequestedByCache = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.DuplicateRequestedBy.ToString()).FirstOrDefault());
                }
                return val;
            }

        }

        [ForeignKey("DuplicateAuthorisedBy")]
        [InverseProperty("ReportDownloadDuplicateDuplicateAuthorisedBys")]
        public virtual Noncorporate NoncorporateDuplicateAuthorisedBy {
            get {
                Noncorporate val = null;
                if (this.DuplicateAuthorisedBy >= 1) {
                    val = _NoncorporateDuplicateAuthorisedByCache ?? (_NoncorporateDuplicateAuthorisedByCache = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.DuplicateAuthorisedBy.ToString()).FirstOrDefault());
                }
                return val;
            }

        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldEntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldReportDownloadFK;
        /// <summary>
        /// Filled by the first read of ReportDownloadReportDownloadFK that finds a row. Each
        /// ReportDownloadDuplicate instance keeps its own copy.
        /// </summary>
        private ReportDownload _ReportDownloadReportDownloadFKCache;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldDuplicateCount;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldDuplicateRequestedBy;
        private Noncorporate _NoncorporateDuplicateRequestedByCache;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int fieldDuplicateAuthorisedBy;
        /// <summary>
        /// Kept separate from the requested-by cache even though both hold Noncorporate rows.
        /// </summary>
        private Noncorporate _NoncorporateDuplicateAuthorisedByCache;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fieldNotes;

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

        /// <summary>
        /// This class has its own static copy, apart from ReportDownload's, so setting one
        /// SysDataSP leaves the other unchanged. The value is shared by every instance in the
        /// process.
        /// </summary>
        private static string _sysDataSP = "usp_ERP_DataSource ";

        /// <summary>
        /// Callers can set the procedure name, but only this class reads it. A new value affects
        /// all command text built afterwards.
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
        /// Builds the user id, session id, search, page number and page size in that order. The
        /// page values use the invariant culture, and the defaults give ", 1, 25" at the end.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + 
                ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
            return val;
        }

        /// <summary>
        /// Same argument layout as ReportDownload.RowFirst. The four Row methods here return
        /// identical text for identical arguments.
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

        /// <summary>
        /// The id is formatted with the invariant culture and added after the search value.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            var val = "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
            return val;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// DuplicateAuthorisedBy, DuplicateRequestedBy and ReportDownloadFK treat values below 1 as
        /// unset, both in parameter text and in the navigation getters.
        /// </summary>
        public int DuplicateAuthorisedBy { get; set; }
        public int DuplicateCount { get; set; }
        public int DuplicateRequestedBy { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Null and empty Notes are both left out of parameter text. Any other value is inserted
        /// exactly as stored.
        /// </summary>
        public string Notes { get; set; }
        public int ReportDownloadFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
