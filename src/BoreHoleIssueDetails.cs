/*
 * Maps one row of dbo.tbBoreHoleIssueDetails, which ties a BoreHoleIssue key and a
 * BoreHoleCriteria key to a measured value and notes. Instance members turn the row into a
 * query-string form, and ToString, ToStringJson and ToStringUrl reshape that form by replacing
 * characters. The two parent properties load the referenced rows on first read and keep them. The
 * static members build EXEC text for the procedure named in the shared SysDataSP, which must be
 * assigned before any of them is called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBoreHoleIssueDetails", Schema = "dbo")]
    public partial class BoreHoleIssueDetails
    {
        #region "Private"
        /// <summary>
        /// Backing fields are hidden from the debugger so only the public properties show when an
        /// instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BoreHoleIssueFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BoreHoleCriteriaFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MeasuredValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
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
        #region "Parents"
        /// <summary>
        /// Parent caches filled by the relationship properties; each stays null until its property
        /// is read with a key of 1 or more and a matching row is found.
        /// </summary>
        private BoreHoleIssue _M_BoreHoleIssueBoreHoleIssueFK;
        private BoreHoleCriteria _M_BoreHoleCriteriaBoreHoleCriteriaFK;
        #endregion
        private static string _DataModelName = "Models.BoreHoleIssueDetails";
        public string _ModelName { get { return "Models.BoreHoleIssueDetails"; } }
        public string _TableName { get { return "dbo.tbBoreHoleIssueDetails"; } }
        /// <summary>
        /// Returns every detail column plus one display column from each parent, aliased as
        /// Parent__Column. LEFT JOIN keeps details whose key matches no parent, with that column
        /// null, and WITH (NOLOCK) reads without taking shared locks.
        /// </summary>
        public string _SelectSQL { get { return @"
SELECT
	  M.*
	, BoreHoleIssueFK_BoreHoleIssueFK.MeasuredValue AS [BoreHoleIssueBoreHoleIssueFK__MeasuredValue] 
	, BoreHoleCriteriaFK_BoreHoleCriteriaFK.MeasuredCriteria AS [BoreHoleCriteriaBoreHoleCriteriaFK__MeasuredCriteria] 
FROM
	tbBoreHoleIssueDetails M WITH (NOLOCK)
	LEFT JOIN tbBoreHoleIssue BoreHoleIssueFK_BoreHoleIssueFK WITH (NOLOCK) ON M.BoreHoleIssueFK = BoreHoleIssueFK_BoreHoleIssueFK.EntryID 
	LEFT JOIN tbBoreHoleCriteria BoreHoleCriteriaFK_BoreHoleCriteriaFK WITH (NOLOCK) ON M.BoreHoleCriteriaFK = BoreHoleCriteriaFK_BoreHoleCriteriaFK.EntryID 
"; } }

        #region "Reference"
        public override string ToString()
        {
            // Removes the leading "?" and every "=", so each key runs straight into its value
            // ("EntryID5&...") and the trailing "@" stays.
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // With "?EntryID=5&...&SysRef=A@", "=" becomes ":" between quotes, "&" becomes ","
            // between quotes and "@" closes the last value, giving EntryID":"5",...,"SysRef":"A"
            // with no surrounding braces. The default withParents is true here, so parent rows are
            // loaded and nested.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("?", "").Replace("@", "\"").Replace("=", "\":\"").Replace("&", "\",\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Only the two foreign keys are dropped, key and all, when below 1. EntryID or
            // MeasuredValue below 1, a null nullable field or an empty string keeps its key with
            // an empty value. Example: EntryID 5, BoreHoleIssueFK 0, BoreHoleCriteriaFK 2 and
            // MeasuredValue 7 give "?EntryID=5&BoreHoleCriteriaFK=2&MeasuredValue=7&Notes=&...".
            // When withParents is true and a parent row is missing, the nested call throws
            // NullReferenceException.
            return "?"
              + "EntryID" + "=" + (EntryID < 1 ? "" : EntryID.ToString()+"") + "&"
              + (BoreHoleIssueFK < 1 ? "" : "BoreHoleIssueFK" + "=" + (withParents ? BoreHoleIssueBoreHoleIssueFK.ToStringUrlParameters(withParents) : BoreHoleIssueFK.ToString()+"") + "&")
              + (BoreHoleCriteriaFK < 1 ? "" : "BoreHoleCriteriaFK" + "=" + (withParents ? BoreHoleCriteriaBoreHoleCriteriaFK.ToStringUrlParameters(withParents) : BoreHoleCriteriaFK.ToString()+"") + "&")
              + "MeasuredValue" + "=" + (MeasuredValue < 1 ? "" : MeasuredValue.ToString()+"") + "&"
              + "Notes" + "=" + (string.IsNullOrEmpty(Notes) ? "" : (Notes+"")) + "&"
              + "CreatedBy" + "=" + (!CreatedBy.HasValue ? "" : (CreatedBy.ToString()+"")) + "&"
              + "CreatedOn" + "=" + (!CreatedOn.HasValue ? "" : (CreatedOn.ToString()+"")) + "&"
              + "UpdatedBy" + "=" + (!UpdatedBy.HasValue ? "" : (UpdatedBy.ToString()+"")) + "&"
              + "UpdatedOn" + "=" + (!UpdatedOn.HasValue ? "" : (UpdatedOn.ToString()+"")) + "&"
              + "IsDeleted" + "=" + IsDeleted.ToString() + "&"
              + "SysRowVersion" + "=" + SysRowVersion.ToString() + ""
              + "&SysRef" + "=" + (string.IsNullOrEmpty(SysRef) ? "" : (SysRef+""))
              + "@";
        }
        public string ToStringUrl()
        {
            // Strips the "?" and the closing "@", leaving plain "EntryID=5&...&SysRef=A" text
            // without parents.
            return ToStringUrlParameters().Replace("?", "").Replace("@", "");
        }
        #endregion
        #region "RelationShips"
        [ForeignKey("BoreHoleIssueFK")]
        [InverseProperty("BoreHoleIssueDetailsBoreHoleIssueFKs")]
        public virtual BoreHoleIssue BoreHoleIssueBoreHoleIssueFK
        {
            get
            {
                // A key below 1 returns null without querying. Otherwise the first row found is
                // stored in the backing field. If no row is found, the field stays null and the
                // query runs again on the next read. Changing BoreHoleIssueFK afterwards does not
                // clear a parent already loaded.
                return BoreHoleIssueFK < 1 ? null : _M_BoreHoleIssueBoreHoleIssueFK ?? (_M_BoreHoleIssueBoreHoleIssueFK = global::ErpWeb.Services.Models.DTO.BoreHoleIssue_X("SELECT * FROM tbBoreHoleIssue WHERE EntryID=" + BoreHoleIssueFK.ToString() + "").FirstOrDefault());
            }
        }
        [ForeignKey("BoreHoleCriteriaFK")]
        [InverseProperty("BoreHoleIssueDetailsBoreHoleCriteriaFKs")]
        public virtual BoreHoleCriteria BoreHoleCriteriaBoreHoleCriteriaFK
        {
            get
            {
                // Same load-once rule as the issue parent, for the row named by
                // BoreHoleCriteriaFK.
                return BoreHoleCriteriaFK < 1 ? null : _M_BoreHoleCriteriaBoreHoleCriteriaFK ?? (_M_BoreHoleCriteriaBoreHoleCriteriaFK = global::ErpWeb.Services.Models.DTO.BoreHoleCriteria_X("SELECT * FROM tbBoreHoleCriteria WHERE EntryID=" + BoreHoleCriteriaFK.ToString() + "").FirstOrDefault());
            }
        }
        #endregion
        #region "SP_Data"
        #region "ALL"
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @Task = 'ALL'" + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region "RowFirst"
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @Task = 'ROW.FIRST'" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region "RowLast"
        /// <summary>
        /// Task ROW.LAST.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @Task = 'ROW.LAST'" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region "RowPrevious"
        /// <summary>
        /// Task ROW.PREVIOUS.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @Task = 'ROW.PREVIOUS'" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region "RowNext"
        /// <summary>
        /// Task ROW.NEXT.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @Task = 'ROW.NEXT'" + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #endregion
        public int BoreHoleCriteriaFK { get { return _BoreHoleCriteriaFK; } set { _BoreHoleCriteriaFK = value; } }
        public int BoreHoleIssueFK { get { return _BoreHoleIssueFK; } set { _BoreHoleIssueFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// ToStringUrlParameters writes values below 1 as empty.
        /// </summary>
        public int MeasuredValue { get { return _MeasuredValue; } set { _MeasuredValue = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// One static name is shared by all instances and by every builder above. If it is null,
        /// the concatenation leaves the name out of the EXEC text.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
