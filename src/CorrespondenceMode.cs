/*
 * Maps rows of dbo.tbCorrespondenceMode, a named mode that correspondence rows refer to by key,
 * and builds text forms and stored-procedure calls for it. Instance values flow through plain
 * properties into ToStringUrlParameters, whose output the other text methods trim or escape. The
 * one-to-many method queries the correspondence rows whose mode key equals this EntryID. The
 * static ALL and Row methods and the search class only compose EXEC strings for the procedure
 * named in SysDataSP, which must be set first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCorrespondenceMode", Schema = "dbo")]
    public partial class CorrespondenceMode
    {
        /// <summary>
        /// An EntryID below 1 is treated as unsaved and omitted from the text forms.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CorrespondenceModeName = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = default(bool);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = default(long);
        private static string _WebApiBaseAddress = "https://webapi.example/api/";

        /// <summary>
        /// Fixed metadata strings; _SelectSQL reads the whole table with no filter.
        /// </summary>
        public string _ModelName { get => "CorrespondenceMode"; }
        public string _TableName { get => "tbCorrespondenceMode"; }
        public string _SelectSQL { get => "SELECT * FROM dbo.[tbCorrespondenceMode]"; }

        /// <summary>
        /// Drops the prefix and every '&amp;' and swaps double quotes for single ones. Example:
        /// EntryID 2, name Email, SysRowVersion 1 gives
        /// EntryID=2CorrespondenceModeName=EmailIsDeleted=FalseSysRowVersion=1#.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\"", "'").Replace("CorrespondenceMode?", "").Replace("&", "");
        } // ToString

        /// <summary>
        /// withParents is passed through, but this builder has no parent fields, so the flag
        /// changes nothing. '%' is escaped first so the later %23 and %2B sequences are not escaped
        /// twice.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("CorrespondenceMode?", "").Replace("%", "%25").Replace("#", "%23").Replace("+", "%2B");
        } // ToStringJson

        /// <summary>
        /// Unlike the other fields, an empty or null CorrespondenceModeName is written as the
        /// literal CorrespondenceModeName=null&amp; rather than left out. The '#' follows
        /// SysRowVersion directly with no '&amp;' before it, and values are not escaped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "CorrespondenceMode?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (String.IsNullOrEmpty(CorrespondenceModeName) ? "CorrespondenceModeName=null&" : "CorrespondenceModeName=" + CorrespondenceModeName + "&") +
                (CreatedBy == default ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == default ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == default ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == default ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "#" +
                "";
        } // ToStringUrlParameters

        /// <summary>
        /// Same trimming as ToString plus removal of '#', but without the quote swap.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("CorrespondenceMode?", "").Replace("#", "").Replace("&", "");
        } // ToStringUrl

        //#region One to many
        public virtual async Task<ICollection<Correspondence>> CorrespondenceCorrespondenceModeFKs(string sqlFilter = "")
        {
            // Builds a filter of the form key IN (SELECT key FROM source WHERE modeKey = EntryID
            // AND (sqlFilter)) and awaits DTO.Correspondence with it. An empty sqlFilter adds no
            // AND clause. A non-empty one is wrapped in parentheses so an OR inside it stays bound
            // to this mode. Example: EntryID 4 with filter IsDeleted = 0 restricts results to
            // mode-4 rows that also match the filter. Nothing is cached, so each call queries
            // again.
            return await DTO.Correspondence(DataAccess.Correspondence.SqlKeyField + " IN (SELECT " + DataAccess.Correspondence.SqlKeyField +
                " FROM " + DataAccess.Correspondence.SqlSelectFrom +
                " WHERE " + DataAccess.Correspondence.SqlKeyFieldCorrespondenceMode + " = " + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")") + ")");
        }
        //#endregion One to many

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Only composes the EXEC text. The first two positional arguments come from session
            // values, followed by search text and paging in invariant-culture digits, e.g. page 1,
            // size 25 ends in @PageNo=1, @Pagesize=25.
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@Pagesize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        } // ALL

        public static string RowFirst(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@StartId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowFirst

        public static string RowLast(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@EndId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowLast

        public static string RowPrevious(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@EndId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowPrevious

        public static string RowNext(int id, String search = "")
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchString=" + MyCode.Utils.valNull(search) + ", " +
                "@StartId=" + id.ToString(CultureInfo.InvariantCulture);
        } // RowNext

        public string CorrespondenceModeName { get { return _CorrespondenceModeName; } set { _CorrespondenceModeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Static, so the name is shared by all instances in the process and read each time a
        /// builder runs.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    } // CorrespondenceMode

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorrespondenceMode_Search
    {
        /// <summary>
        /// Filter bounds default to null, and a null bound is left out of the search call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CorrespondenceModeName_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CorrespondenceModeName_2 = null;
        private string _WebApiBaseAddress = "https://webapi.example/api/";
        public CorrespondenceMode_Search()
        {
        } // CorrespondenceMode_Search

        public string Search()
        {
            return
                "EXEC [" + SysDataSP + "] " +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (CorrespondenceModeName_1 == null ? "" : ", @CorrespondenceModeName_1=" + MyCode.Utils.valNull(CorrespondenceModeName_1, false)) +
                "";
        } // Search

        public string CorrespondenceModeName_1 { get { return _CorrespondenceModeName_1; } set { _CorrespondenceModeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Instance property, so each search object carries its own procedure name, separate from
        /// the static one on CorrespondenceMode.
        /// </summary>
        public string SysDataSP { get; set; }
    } // CorrespondenceMode_Search

} // ErpWeb.Services.Models
