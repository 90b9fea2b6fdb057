/*
 * Maps one row of dbo.tbBoreHoleUsage, which links a BoreHole to a BoreHoleUsageType with notes.
 * The row is flattened into a query-string form that ToString, ToStringJson and ToStringUrl
 * reshape by character replacement. The two parent properties load and keep the referenced rows on
 * first read. The static members build EXEC text for the procedure in the shared SysDataSP, which
 * must be set first; they pass the session's user and session values and a task name.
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
    [Table("tbBoreHoleUsage", Schema = "dbo")]
    public partial class BoreHoleUsage
    {
        #region "Private"
        /// <summary>
        /// Backing fields are hidden from the debugger so inspection shows only the properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BoreHoleFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BoreHoleUsageTypeFK;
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
        /// Filled lazily by BoreHoleBoreHoleFK and BoreHoleUsageTypeBoreHoleUsageTypeFK. Each stays
        /// null while its key is below 1 or no row matches.
        /// </summary>
        private BoreHole _M_BoreHoleBoreHoleFK;
        private BoreHoleUsageType _M_BoreHoleUsageTypeBoreHoleUsageTypeFK;
        #endregion
        private static string _DataModelName = "Models.BoreHoleUsage";
        public string _ModelName { get { return "Models.BoreHoleUsage"; } }
        public string _TableName { get { return "dbo.tbBoreHoleUsage"; } }
        /// <summary>
        /// Adds each parent's display column under a Parent__Column alias. LEFT JOIN keeps usage
        /// rows whose key matches no parent, with that column null, and NOLOCK reads without shared
        /// locks.
        /// </summary>
        public string _SelectSQL { get { return @"
SELECT
	  M.*
	, BoreHoleFK_BoreHoleFK.BHNo AS [BoreHoleBoreHoleFK__BHNo] 
	, BoreHoleUsageTypeFK_BoreHoleUsageTypeFK.UsageType AS [BoreHoleUsageTypeBoreHoleUsageTypeFK__UsageType] 
FROM
	tbBoreHoleUsage M WITH (NOLOCK)
	LEFT JOIN tbBoreHole BoreHoleFK_BoreHoleFK WITH (NOLOCK) ON M.BoreHoleFK = BoreHoleFK_BoreHoleFK.EntryID 
	LEFT JOIN tbBoreHoleUsageType BoreHoleUsageTypeFK_BoreHoleUsageTypeFK WITH (NOLOCK) ON M.BoreHoleUsageTypeFK = BoreHoleUsageTypeFK_BoreHoleUsageTypeFK.EntryID 
"; } }

        #region "Reference"
        public override string ToString()
        {
            // With "?" and "=" removed, keys run into their values, for example
            // "EntryID9&BoreHoleFK4&...", and the trailing "@" remains.
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Rewrites "=" to ":" inside quotes and "&" to "," inside quotes, and turns the final
            // "@" into the closing quote. "?EntryID=9&...&SysRef=B@" becomes
            // EntryID":"9",...,"SysRef":"B" with no braces. Parents are included by default.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("?", "").Replace("@", "\"").Replace("=", "\":\"").Replace("&", "\",\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // BoreHoleFK and BoreHoleUsageTypeFK below 1 drop their whole pair. Other fields keep
            // their key even when the value is empty, and IsDeleted and SysRowVersion are always
            // written. Example: EntryID 9, BoreHoleFK 4 and BoreHoleUsageTypeFK 0 give
            // "?EntryID=9&BoreHoleFK=4&Notes=&...". With withParents true, a parent that is not
            // found throws NullReferenceException in the nested call.
            return "?"
              + "EntryID" + "=" + (EntryID < 1 ? "" : EntryID.ToString()+"") + "&"
              + (BoreHoleFK < 1 ? "" : "BoreHoleFK" + "=" + (withParents ? BoreHoleBoreHoleFK.ToStringUrlParameters(withParents) : BoreHoleFK.ToString()+"") + "&")
              + (BoreHoleUsageTypeFK < 1 ? "" : "BoreHoleUsageTypeFK" + "=" + (withParents ? BoreHoleUsageTypeBoreHoleUsageTypeFK.ToStringUrlParameters(withParents) : BoreHoleUsageTypeFK.ToString()+"") + "&")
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
            // Removing "?" and "@" leaves "EntryID=9&...&SysRef=B" with keys only, never nested
            // parents.
            return ToStringUrlParameters().Replace("?", "").Replace("@", "");
        }
        #endregion
        #region "RelationShips"
        [ForeignKey("BoreHoleFK")]
        [InverseProperty("BoreHoleUsageBoreHoleFKs")]
        public virtual BoreHole BoreHoleBoreHoleFK
        {
            get
            {
                // Returns null without querying for a key below 1. The first row found is kept in
                // _M_BoreHoleBoreHoleFK, so later reads skip the query. If no row is found, the
                // query repeats on each read. Setting a new BoreHoleFK does not replace a parent
                // already loaded.
                return BoreHoleFK < 1 ? null : _M_BoreHoleBoreHoleFK ?? (_M_BoreHoleBoreHoleFK = global::ErpWeb.Services.Models.DTO.BoreHole_X("SELECT * FROM tbBoreHole WHERE EntryID=" + BoreHoleFK.ToString() + "").FirstOrDefault());
            }
        }
        [ForeignKey("BoreHoleUsageTypeFK")]
        [InverseProperty("BoreHoleUsageBoreHoleUsageTypeFKs")]
        public virtual BoreHoleUsageType BoreHoleUsageTypeBoreHoleUsageTypeFK
        {
            get
            {
                // Same caching rule, using BoreHoleUsageTypeFK and tbBoreHoleUsageType.
                return BoreHoleUsageTypeFK < 1 ? null : _M_BoreHoleUsageTypeBoreHoleUsageTypeFK ?? (_M_BoreHoleUsageTypeBoreHoleUsageTypeFK = global::ErpWeb.Services.Models.DTO.BoreHoleUsageType_X("SELECT * FROM tbBoreHoleUsageType WHERE EntryID=" + BoreHoleUsageTypeFK.ToString() + "").FirstOrDefault());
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
        public int BoreHoleFK { get { return _BoreHoleFK; } set { _BoreHoleFK = value; } }
        public int BoreHoleUsageTypeFK { get { return _BoreHoleUsageTypeFK; } set { _BoreHoleUsageTypeFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Static and shared across instances and all builders; a null value leaves the procedure
        /// name out of the EXEC text.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
