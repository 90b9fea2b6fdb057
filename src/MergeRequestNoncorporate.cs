/*
 * Holds one row of the merge-request table, renders it as text and builds SQL command strings for
 * it. The public properties at the end carry the column values. ToStringUrlParameters turns them
 * into a query-string chain, and ToString, ToStringJson and ToStringUrl each post-process that
 * chain. The three navigation properties look up related rows by turning the nullable foreign keys
 * into SELECT text for DTO, then cache the result in private fields. The static builders return
 * EXEC text for the shared stored-procedure name, with the current session's user and session id
 * taken from Utils.
 */
using System.Linq;
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///Merge request for non-corporate
    ///</summary>
    [Table(name: "tbMergeRequestNoncorporate", Schema = "dbo")]
    public partial class MergeRequestNoncorporate
    {
        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int A;

        ///<summary>
        ///C-150 {validation-}
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string B;

        ///<summary>
        ///C-150 {validation-}
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string C;

        ///<summary>
        ///E-38 {validation-Required} \ Non-Corporate 1
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int D;

        ///<summary>
        ///Non-Corproate 2
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int E;

        ///<summary>
        ///C
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string F;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? G;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? H;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? I;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? J;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? K;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? L;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? M;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? N;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long P;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string Q;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? R;
        /// <summary>
        /// Cache for NoncorporateReviewedBy; it stays null until the first successful lookup.
        /// </summary>
        private Noncorporate S;
        /// <summary>
        /// Cache for NoncorporateApprovedBy, filled the same way as S.
        /// </summary>
        private Noncorporate T;
        /// <summary>
        /// Cache for EmployeeQueriesEmployeeQueriesFK, filled the same way as S.
        /// </summary>
        private EmployeeQueries U;

        ///<summary>
        ///Constructor
        ///</summary>
        public MergeRequestNoncorporate() { }
        public string _ModelName => "MergeRequestNoncorporate";

        public string _TableName => "tbMergeRequestNoncorporate";

        /// <summary>
        /// Has no WHERE clause, so it selects every row, including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM [tbMergeRequestNoncorporate]";

        /// <summary>
        /// Removes the leading "?". It then turns each "&amp;" into "&amp;amp;" and immediately
        /// strips every "&amp;", so each separator becomes "amp;". For example,
        /// "?EntryID=5&amp;ReasonForMerge=x" yields "EntryID=5amp;ReasonForMerge=x".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("&", "");

        /// <summary>
        /// Defaults withParents to true, so each set foreign key is replaced by that parent's own
        /// parameter string. Ampersands are escaped first so the "&amp;quot;" entities added next
        /// are not escaped again. Backslashes are doubled and newlines become the literal text
        /// \r\n.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&amp;").Replace("\"", "&quot;").Replace("\\", @"\\").Replace(Environment.NewLine, @"\r\n");


        ///<summary>
        ///Function: ToStringUrlParameters
        ///Purpose: to render all fields/properties into a url encoded parameters string
        ///</summary>
        public string ToStringUrlParameters(bool withParents = false) => "?" + ("EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&") + ("OldNoncorporateFullName_1=" + (String.IsNullOrEmpty(OldNoncorporateFullName) ? "" : OldNoncorporateFullName) + "&") + ("NewNoncorporateFullName_1=" + (String.IsNullOrEmpty(NewNoncorporateFullName) ? "" : NewNoncorporateFullName) + "&") + ("OldEntryId=" + (OldEntryId >= 1 ? OldEntryId.ToString() : "") + "&") + ("NewEntryId=" + (NewEntryId >= 1 ? NewEntryId.ToString() : "") + "&") + ("ReasonForMerge=" + (String.IsNullOrEmpty(ReasonForMerge) ? "" : ReasonForMerge) + "&") + ("ReviewedBy=" + (ReviewedBy == null ? "" : withParents ? ("noncorporateReviewedBy=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "&") : ReviewedBy.ToString()) + "&") + ("ReviewedOn=" + (ReviewedOn == null ? "" : ReviewedOn.ToString()) + "&") + ("ApprovedBy=" + (ApprovedBy == null ? "" : withParents ? ("noncorporateApprovedBy=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "&") : ApprovedBy.ToString()) + "&") + ("ApprovedOn=" + (ApprovedOn == null ? "" : ApprovedOn.ToString()) + "&") + ("CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&") + ("CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&") + ("UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&") + ("UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + ("SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&") + ("EmployeeQueriesFK=" + (EmployeeQueriesFK == null ? "" : withParents ? ("EmployeeQueriesEmployeeQueriesFK=" + EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) + "&") : EmployeeQueriesFK.ToString()) + "&") + "TEST=1";

        ///<summary>
        ///Function: ToStringUrl
        ///Purpose: to render all fields/properties into a url encoded string
        ///</summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("TEST=1", "").Replace("&", "");

        /// <summary>
        /// Returns null when ReviewedBy is null. Otherwise the first read runs, for example for
        /// ReviewedBy = 12, "SELECT * FROM [tbNoncorporate] WHERE [EntryID] = 12" through DTO and
        /// stores the first row in S. If no row matches, S stays null and every later read queries
        /// again. The cached row is not reset when ReviewedBy changes afterwards.
        /// </summary>
        [InverseProperty("MergeRequestNoncorporateReviewedBys")]
        [ForeignKey("ReviewedBy")]
        public virtual Noncorporate NoncorporateReviewedBy => ReviewedBy != null ? S ?? (S = DTO.Noncorporate_X(sql: "SELECT * FROM [tbNoncorporate] WHERE [EntryID] = " + ReviewedBy.ToString()).FirstOrDefault()) : null;

        /// <summary>
        /// Same lazy lookup as NoncorporateReviewedBy, keyed by ApprovedBy and cached in T.
        /// </summary>
        [InverseProperty("MergeRequestNoncorporateApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Noncorporate NoncorporateApprovedBy => ApprovedBy != null ? T ?? (T = DTO.Noncorporate_X(sql: "SELECT * FROM [tbNoncorporate] WHERE [EntryID] = " + ApprovedBy.ToString()).FirstOrDefault()) : null;

        /// <summary>
        /// Same lazy lookup against tbEmployeeQueries, keyed by EmployeeQueriesFK and cached in U.
        /// </summary>
        [ForeignKey("EmployeeQueriesFK")]
        [InverseProperty("MergeRequestNoncorporateEmployeeQueriesFKs")]
        public virtual EmployeeQueries EmployeeQueriesEmployeeQueriesFK => EmployeeQueriesFK != null ? U ?? (U = DTO.EmployeeQueries_X(sql: "SELECT * FROM [tbEmployeeQueries] WHERE [EntryID] = " + EmployeeQueriesFK.ToString()).FirstOrDefault()) : null;

        #region 10.1. Ajax functions
        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all of the static
        /// command builders.
        /// </summary>
        private static string V = "erp.pMergeRequestNoncorporate";
        /// <summary>
        /// The getter is private, but anyone can set it. A new value redirects every later ALL and
        /// Row* command in the process.
        /// </summary>
        public static string SysDataSP { private get { return V; } set { V = value; } }

        /// <summary>
        /// Function: ALL
        /// Purpose: to get All items with optional pagination: pageNo, pageSize and optional search for columns: 
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " '[#ALL]', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Function: RowFirst
        /// Purpose: to Get the first Row, relative to the row identified by the primary key value
        /// </summary>
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " '[#RowFirst]',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowReference=" + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Function: RowLast
        /// Purpose: to Get the last Row, relative to the row identified by the primary key value
        /// </summary>
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " '[#RowLast]',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowReference=" + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Function: RowPrevious
        /// Purpose: to Get the Row before the row identified by the primary key value
        /// </summary>
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " '[#RowPrevious]',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowReference=" + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Function: RowNext
        /// Purpose: to Get the Row after the row identified by the primary key value
        /// </summary>
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " '[#RowNext]',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowReference=" + id.ToString(CultureInfo.InvariantCulture);
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ApprovedBy { get; set; }
        /// <summary>
        /// Rendered by ToStringUrlParameters with DateTime.ToString, so the text follows the
        /// current culture. Null renders as empty.
        /// </summary>
        public DateTime? ApprovedOn { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// With withParents, this id is replaced in the output by
        /// EmployeeQueriesEmployeeQueriesFK's nested parameter string, which triggers that lookup.
        /// </summary>
        public int? EmployeeQueriesFK { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes an empty value when this is below 1, so 0 renders as
        /// "EntryID=".
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Always rendered as True or False, never empty.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Like EntryID, values below 1 render as empty.
        /// </summary>
        public int NewEntryId { get; set; }
        /// <summary>
        /// Written under the key NewNoncorporateFullName_1, the same name that
        /// MergeRequestNoncorporate_Search uses for its filter. Null and empty both render as
        /// empty.
        /// </summary>
        public string NewNoncorporateFullName { get; set; }
        /// <summary>
        /// Values below 1 render as empty, as with NewEntryId.
        /// </summary>
        public int OldEntryId { get; set; }
        /// <summary>
        /// Written under the key OldNoncorporateFullName_1. Its text is inserted without URL
        /// encoding.
        /// </summary>
        public string OldNoncorporateFullName { get; set; }
        /// <summary>
        /// Inserted without encoding, so any "&amp;" or "?" in the text passes through the same
        /// Replace calls in ToString and ToStringUrl as the separators.
        /// </summary>
        public string ReasonForMerge { get; set; }
        /// <summary>
        /// Drives NoncorporateReviewedBy. When withParents is true, the reviewer's full parameter
        /// string replaces this id in the output.
        /// </summary>
        public int? ReviewedBy { get; set; }
        public DateTime? ReviewedOn { get; set; }
        /// <summary>
        /// Empty and null both render as "SysRef=".
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Always rendered, including 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
