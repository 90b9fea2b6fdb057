/*
 * Maps a row of the dbo.tbAffiliateType table to an object and turns it into text: query-string
 * pairs, escaped strings and SQL commands. Instance members serialize the current field values, or
 * pass a child-table query to DTO using EntryID as the foreign key value. Static members build
 * EXEC calls to the stored procedure held in the shared SysDataSP, adding the session's user and
 * session ids read through Utils. The static builders only return command text and run nothing.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

using System.Web;
using System.Collections.Concurrent;

namespace ErpWeb.Services.Models
{
    [Table("tbAffiliateType", Schema = "dbo")]
    public partial class AffiliateType
    {
        /// <summary>
        /// Backing fields are hidden from the debugger, so variable views show only the public
        /// properties, which read and write these fields with no extra logic.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AffiliateTypeName;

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

        public AffiliateType() { }

        /// <summary>
        /// This field is shared by every instance and thread, so setting SysDataSP changes the
        /// procedure name used by _SelectSQL, ALL and the Row methods for all later calls.
        /// </summary>
        private static string _SysDataSP = "spA_AffiliateType";

        public string _ModelName { get { return "A ErpWeb.Components.AffiliateType"; } }

        public string _TableName { get { return "tbAffiliateType"; } }

        public string _SelectSQL { get { return "Select * from " + AffiliateType.SysDataSP; } }

        public override string ToString()
        {
            // Backslashes are escaped before quotes so the backslashes added for quotes are not
            // doubled. Every & is then stripped, so the pairs run together, as in
            // EntryID=5AffiliateTypeName=Gold.
            return ToStringUrlParameters().Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("&", "");

        }
        public string ToStringJson(bool withParents = true)
        {

            // Uses the same escaping order as ToString but keeps the & separators and also turns
            // each single quote into \', so O'Neil becomes O\'Neil.
            return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("\'", @"\'");

        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field emits &Name=, and a present value adds its own trailing &. With EntryID
            // 5, name Gold, nullables null, IsDeleted false and SysRowVersion 7, this gives
            // &EntryID=5&&AffiliateTypeName=Gold&&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=7.
            // An EntryID below 1 or an empty name counts as missing, and dates use the current
            // culture's format.
            return "" +
                    ("&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&")) +
                    ("&AffiliateTypeName=" + (string.IsNullOrEmpty(AffiliateTypeName) ? "" : AffiliateTypeName + "&")) +
                    ("&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "&")) +
                    ("&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "&")) +
                    ("&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "&")) +
                    ("&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "&")) +
                    ("&IsDeleted=") + IsDeleted + ("&SysRowVersion=") + SysRowVersion + ("") +
                    "";
        }

        public string ToStringUrl()
        {
            // Every & is removed, so the pairs are joined with no separator.
            return ToStringUrlParameters().Replace("&", "").Replace("&_EntryID", "").Replace("&", "");
        }

        public virtual async Task<ICollection<CacAffiliates>> CacAffiliatesAffiliateTypeFKs(string sqlFilter = "")
        {
            // EntryID is inlined as the foreign key value and sqlFilter is appended after the
            // WHERE condition, so a filter must continue it, for example with AND or ORDER BY. The
            // default empty filter requests every row for this type.
            return await DTO.CacAffiliates($"SELECT * FROM [dbo].[tbCacAffiliates] WHERE AffiliateTypeFK = {EntryID} {sqlFilter}");
        }

        public virtual async Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedAffiliateTypeFKs(string sqlFilter = "")
        {
            return await DTO.CacAffiliatesAdded($"SELECT * FROM [dbo].[tbCacAffiliatesAdded] WHERE AffiliateTypeFK = {EntryID} {sqlFilter}");
        }

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but only this
            // class reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id goes in unquoted, the session id through SingleQuotesExceptNull and the
            // search through valNull. Paging uses the invariant culture so the digits never take
            // locale formatting; with the defaults the text ends ,@pageNo=1,@pageSize=25.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
            + ",@sysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Passes the same session and search arguments as ALL but replaces paging with
            // @sysRowID set to id. RowLast, RowPrevious and RowNext build text of the same shape.
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
            + ",@sysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@sysRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
            + ",@sysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@sysRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
            + ",@sysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@sysRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
            + ",@sysSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@sysRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public string AffiliateTypeName { get { return _AffiliateTypeName; } set { _AffiliateTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// An EntryID below 1 is written as empty by ToStringUrlParameters, while the FK query
        /// methods inline it as it is.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
