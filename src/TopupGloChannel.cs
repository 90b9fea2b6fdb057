/*
 * Maps rows of tbTopupGloChannel and builds SQL text for reading them. Rows are read with
 * _SelectSQL, and TopupGloTransChannelFKs reuses the TopupGloTrans select text to load the
 * transactions whose ChannelFK equals this EntryID. The static ALL and Row* methods only return
 * CALL statements for the procedure named by the static SysDataSP, which every caller in the
 * process shares, and each statement starts with the session's user and session values.
 * TopupGloChannel_Search holds filter values bound from a request and turns them into a CALL of
 * the same shape.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using Dapper;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Threading.Tasks;
    using System.Diagnostics;
    using System.Globalization;
    
    [Table("tbTopupGloChannel", Schema = "dbo")]
    public partial class TopupGloChannel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Channel;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        
        /// <summary>
        /// Static, so one value is shared by every caller in the process; setting SysDataSP changes
        /// the procedure named in all later ALL and Row* statements.
        /// </summary>
        private static string _SysDataSP = "spSysData";

        public string _ModelName
        {
            get
            {
                return "TopupGloChannel";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbTopupGloChannel";
            }
        }

        /// <summary>
        /// The statement has no WHERE clause, so callers append one. IFNULL makes Channel read as
        /// an empty string instead of null, while the nullable audit columns still map to null.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT 
	EntryID, 
	IFNULL(Channel,'') Channel, 
	CreatedBy, 
	CreatedOn, 
	UpdatedBy, 
	UpdatedOn, 
	IsDeleted, 
	SysRowVersion 
FROM tbTopupGloChannel";
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("=", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("=", "?").Replace("=", ":").Replace(",",",").Replace("&", "");
        }

        /// <summary>
        /// Writes every column in a fixed order with '&amp;' between pairs. An EntryID below 1 and
        /// unset nullables become 0, a null or empty Channel becomes an empty value, and dates use
        /// the current culture. Example: EntryID -3, Channel null, nothing else set and
        /// SysRowVersion 4 gives
        /// ?EntryID=0&amp;Channel=&amp;CreatedBy=0&amp;CreatedOn=0&amp;UpdatedBy=0&amp;UpdatedOn=0&amp;IsDeleted=False&amp;SysRowVersion=4.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + ((EntryID < 1) ? "EntryID=0&" : "EntryID="+EntryID.ToString() + "&") + ((String.IsNullOrEmpty(Channel)) ? "Channel=&" : "Channel="+Channel + "&") + ((!CreatedBy.HasValue) ? "CreatedBy=0&" : "CreatedBy="+CreatedBy.ToString() + "&") + ((!CreatedOn.HasValue) ? "CreatedOn=0&" : "CreatedOn="+CreatedOn.ToString() + "&") + ((!UpdatedBy.HasValue) ? "UpdatedBy=0&" : "UpdatedBy="+UpdatedBy.ToString() + "&") + ((!UpdatedOn.HasValue) ? "UpdatedOn=0&" : "UpdatedOn="+UpdatedOn.ToString() + "&") + "IsDeleted="+IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString();
        }

        /// <summary>
        /// Drops the '?', then the EntryID=0&amp; pair of an unsaved row, then every '&amp;', so
        /// the pairs run together. The example above becomes
        /// Channel=CreatedBy=0CreatedOn=0UpdatedBy=0UpdatedOn=0IsDeleted=FalseSysRowVersion=4.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("EntryID=0&", "").Replace("&", "");
        }

        /// <summary>
        /// Opens its own DapperDB, disposes it when the call ends, and passes its _DbTran as the
        /// transaction. The FK condition is appended straight after the TopupGloTrans _SelectSQL,
        /// and sqlFilter follows after one space, so a filter must continue that WHERE clause, for
        /// instance by starting with AND or ORDER BY. An unsaved instance with EntryID 0 queries
        /// ChannelFK = 0.
        /// </summary>
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransChannelFKs(string sqlFilter = "")
        {
            using (DapperDB db = new DapperDB())
            {
                TopupGloTrans model = new TopupGloTrans();
                return (await db._Data.QueryAsync<TopupGloTrans>(model._SelectSQL + "WHERE m.ChannelFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + " " + sqlFilter, null, db._DbTran)).AsList();
            }
        }

        /// <summary>
        /// Builds text only; nothing runs here. User and session are quoted, with "0" as the
        /// fallback, and the numbers are formatted with the invariant culture. With the default
        /// SysDataSP, ALL("", 2, 10) gives CALL spSysData('&lt;user&gt;', '&lt;session&gt;',
        /// &lt;valNull result&gt;, 2, 10).
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The Row* methods keep the ALL layout, with a page size of 1 and id as a sixth argument.
        /// The fourth argument is 1 here and in RowNext, 99999 in RowLast and -1 in RowPrevious.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", 1, 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", 99999, 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", -1, 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", 1, 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string Channel { get { return _Channel; } set { _Channel = value; } }
        public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public System.Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    /* This class is used for the search function.*/
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TopupGloChannel_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Channel_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Channel_2;

        private string _SysDataSP = "spSysData";

        /// <summary>
        /// This value belongs to each instance, unlike the static TopupGloChannel.SysDataSP. The
        /// Bind attribute stops MVC model binding from setting it from a request, and the private
        /// getter leaves Search as its only reader.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Arguments are positional and must match the procedure's parameters in order: user,
        /// session, EntryID_1, EntryID_2, Channel_1. The ids go through valNull with true and the
        /// text with false. An unset id arrives as null through ?.ToString().
        /// </summary>
        public string Search()
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ", " + Utils.valNull(EntryID_1?.ToString(), true) + ", " + Utils.valNull(EntryID_2?.ToString(), true) + ", " + Utils.valNull(Channel_1, false) + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string Channel_1 { get { return _Channel_1; } set { _Channel_1 = value; } }
        public System.Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public System.Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    }
}
