/*
 * Builds the text of a stored-procedure call that searches report download entries, using optional
 * filter values set on the object. Search always starts with the procedure name, the current
 * session's user entry ID and the session ID. It then appends one name/value pair for each filter
 * that has a value, in a fixed order. The procedure name comes from SysDataSP, which the class's
 * Bind attribute excludes, so MVC model binding does not set it from request data.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReportDownload_Search {

        public ReportDownload_Search() {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldEntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldEntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldReportNameUserFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldReportNameUserFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldRequestedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldRequestedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldDuplicateCount_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? fieldDuplicateCount_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fieldReportFullPath_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fieldSysRef_1;

        /// <summary>
        /// Default procedure name. Its trailing space, plus the space Search adds after it, leaves
        /// two spaces before the user ID.
        /// </summary>
        private string _sysDataSP = "usp_ERP_DataSource ";

        /// <summary>
        /// The getter is private, so only Search reads the name; callers can replace it but cannot
        /// read it back.
        /// </summary>
        public string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Example: with only EntryID_1 = 5 set, the result is "EXEC " + procedure name + " " +
        /// user ID + ", " + quoted session ID + ", __ 'EntryID', " + valNull("5", true). Every
        /// other filter adds nothing. Each filter with the suffix _2 sends the same column name
        /// followed by '&gt;'.
        /// </summary>
        public string Search() {
            // Unset filters contribute an empty string, so they never appear in the call. Each set
            // filter adds a comma, a literal __, its quoted column name and its value.
            var val = "EXEC " + this.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
                (!this.EntryID_1.HasValue ? "" : ", __ 'EntryID', " + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) + 
                (!this.EntryID_2.HasValue ? "" : ", __ 'EntryID>', " + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) + 
                (!this.ReportNameUserFK_1.HasValue ? "" : ", __ 'ReportNameUserFK', " + MyCode.Utils.valNull(this.ReportNameUserFK_1.ToString(),true)) + 
                (!this.ReportNameUserFK_2.HasValue ? "" : ", __ 'ReportNameUserFK>', " + MyCode.Utils.valNull(this.ReportNameUserFK_2.ToString(),true)) + 
                (!this.RequestedBy_1.HasValue ? "" : ", __ 'RequestedBy', " + MyCode.Utils.valNull(this.RequestedBy_1.ToString(),true)) + 
                (!this.RequestedBy_2.HasValue ? "" : ", __ 'RequestedBy>', " + MyCode.Utils.valNull(this.RequestedBy_2.ToString(),true)) + 
                (!this.DuplicateCount_1.HasValue ? "" : ", __ 'DuplicateCount', " + MyCode.Utils.valNull(this.DuplicateCount_1.ToString(),true)) + 
                (!this.DuplicateCount_2.HasValue ? "" : ", __ 'DuplicateCount>', " + MyCode.Utils.valNull(this.DuplicateCount_2.ToString(),true)) + 
                (this.ReportFullPath_1 == null ? "" : ", __ 'ReportFullPath', " + MyCode.Utils.valNull(this.ReportFullPath_1,false));
            return val;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? DuplicateCount_1 { get; set; }
        public int? DuplicateCount_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// This is the only string filter. It is skipped only when null, so an empty string is
        /// still sent, and it passes false to valNull where the int filters pass true.
        /// </summary>
        public string ReportFullPath_1 { get; set; }
        public int? ReportNameUserFK_1 { get; set; }
        public int? ReportNameUserFK_2 { get; set; }
        public int? RequestedBy_1 { get; set; }
        public int? RequestedBy_2 { get; set; }
    }
}
