/*
 * Maps rows of tbTopupGloClient and builds SQL text for reading them. Rows are read with
 * _SelectSQL or named through the TableName and FieldList constants, and TopupGloTransClientFKs
 * loads the TopupGloTrans rows whose ClientFK equals this EntryID. The static ALL and Row* methods
 * return CALL statements for the procedure in the static SysDataSP, which all callers in the
 * process share, and each statement starts with the session's user and session values.
 * TopupGloClient_Search holds filter values bound from a request and builds the matching CALL.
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
    
    
    [Table("tbTopupGloClient", Schema = "dbo")]
    public partial class TopupGloClient 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientId;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientReference;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ClientRequestTimeout;
        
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
        /// Static, so setting SysDataSP redirects every later ALL and Row* statement from any
        /// caller. It does not affect TopupGloClient_Search, which keeps its own field.
        /// </summary>
        private static string _SysDataSP = "spSysData";

        public string _ModelName
        {
            get
            {
                return "TopupGloClient";
            }
        }

        /// <summary>
        /// Const values are copied into referencing code at compile time, so callers must be
        /// rebuilt when these change. FieldList names the same ten columns in the same order as
        /// _SelectSQL but without IFNULL, so ClientId and ClientReference read through it can be
        /// null.
        /// </summary>
        public const string TableName = "tbTopupGloClient";
        public const string FieldList = "EntryID, ClientId, ClientReference, ClientRequestTimeout, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion";

        public string _TableName
        {
            get
            {
                return "tbTopupGloClient";
            }
        }

        /// <summary>
        /// The statement ends after the table name so a WHERE clause can be appended. IFNULL turns
        /// a null ClientId or ClientReference into an empty string, while ClientRequestTimeout and
        /// the audit columns stay nullable.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT 
	EntryID, 
	IFNULL(ClientId,'') ClientId, 
	IFNULL(ClientReference,'') ClientReference, 
	ClientRequestTimeout, 
	CreatedBy, 
	CreatedOn, 
	UpdatedBy, 
	UpdatedOn, 
	IsDeleted, 
	SysRowVersion 
FROM tbTopupGloClient";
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
        /// Writes every column in order, with pairs joined by '&amp;'. ClientId uses a negated test
        /// but yields the same form as ClientReference: either the value or an empty value.
        /// Example: EntryID 5, ClientId A1, ClientReference null, ClientRequestTimeout 30,
        /// IsDeleted true, SysRowVersion 9 and nothing else set gives
        /// ?EntryID=5&amp;ClientId=A1&amp;ClientReference=&amp;ClientRequestTimeout=30&amp;CreatedBy=0&amp;CreatedOn=0&amp;UpdatedBy=0&amp;UpdatedOn=0&amp;IsDeleted=True&amp;SysRowVersion=9.
        /// Dates use the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + ((EntryID < 1) ? "EntryID=0&" : "EntryID="+EntryID.ToString() + "&") + ((!String.IsNullOrEmpty(ClientId)) ? "ClientId="+ClientId + "&" : "ClientId=&") + ((String.IsNullOrEmpty(ClientReference)) ? "ClientReference=&" : "ClientReference="+ClientReference + "&") + ((!ClientRequestTimeout.HasValue) ? "ClientRequestTimeout=0&" : "ClientRequestTimeout="+ClientRequestTimeout.ToString() + "&") + ((!CreatedBy.HasValue) ? "CreatedBy=0&" : "CreatedBy="+CreatedBy.ToString() + "&") + ((!CreatedOn.HasValue) ? "CreatedOn=0&" : "CreatedOn="+CreatedOn.ToString() + "&") + ((!UpdatedBy.HasValue) ? "UpdatedBy=0&" : "UpdatedBy="+UpdatedBy.ToString() + "&") + ((!UpdatedOn.HasValue) ? "UpdatedOn=0&" : "UpdatedOn="+UpdatedOn.ToString() + "&") + "IsDeleted="+IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString();
        }

        /// <summary>
        /// Removes the '?', then EntryID=0&amp; when the row is unsaved, then every '&amp;'. The
        /// example above gives
        /// EntryID=5ClientId=A1ClientReference=ClientRequestTimeout=30CreatedBy=0CreatedOn=0UpdatedBy=0UpdatedOn=0IsDeleted=TrueSysRowVersion=9.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("EntryID=0&", "").Replace("&", "");
        }

        /// <summary>
        /// Uses a DapperDB of its own, disposed when the call ends, and passes its _DbTran as the
        /// transaction. The ClientFK condition follows the TopupGloTrans _SelectSQL directly, and
        /// sqlFilter follows after a space, so the filter has to continue that WHERE clause.
        /// EntryID is formatted with the invariant culture, and EntryID 0 queries ClientFK = 0.
        /// </summary>
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransClientFKs(string sqlFilter = "")
        {
            using (DapperDB db = new DapperDB())
            {
                TopupGloTrans model = new TopupGloTrans();
                return (await db._Data.QueryAsync<TopupGloTrans>(model._SelectSQL + "WHERE m.ClientFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + " " + sqlFilter, null, db._DbTran)).AsList();
            }
        }

        /// <summary>
        /// Returns statement text without running it. User and session are quoted and fall back to
        /// "0", search goes through Utils.valNull, and the page numbers are invariant-culture
        /// digits. ALL("x") with the defaults gives CALL spSysData('&lt;user&gt;',
        /// '&lt;session&gt;', &lt;valNull of x&gt;, 1, 25).
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The Row* methods reuse the ALL layout, with a page size of 1 and id appended as a sixth
        /// argument. Only the fourth argument varies: 1 in RowFirst and RowNext, 99999 in RowLast
        /// and -1 in RowPrevious. For example, RowPrevious with id 12 ends in -1, 1, 12).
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
        public string ClientId { get { return _ClientId; } set { _ClientId = value; } }
        public string ClientReference { get { return _ClientReference; } set { _ClientReference = value; } }
        public System.Nullable<int> ClientRequestTimeout { get { return _ClientRequestTimeout; } set { _ClientRequestTimeout = value; } }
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
    public partial class TopupGloClient_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientId_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientReference_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ClientRequestTimeout_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientId_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientReference_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ClientRequestTimeout_2;

        private string _SysDataSP = "spSysData";

        /// <summary>
        /// This value belongs to each instance and is separate from TopupGloClient.SysDataSP. Bind
        /// excludes it from MVC model binding, so a request cannot set it, and the private getter
        /// leaves Search as its only reader.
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
        /// Six filters follow user and session, in the order the procedure expects: EntryID_1,
        /// EntryID_2, ClientId_1, ClientReference_1, ClientRequestTimeout_1,
        /// ClientRequestTimeout_2. Numbers go to valNull with true and text with false. An unset
        /// number reaches valNull as null through ?.ToString(). Adding a filter means adding an
        /// argument here at the matching position.
        /// </summary>
        public string Search()
        {
            return "CALL " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ", " + Utils.valNull(EntryID_1?.ToString(), true) + ", " + Utils.valNull(EntryID_2?.ToString(), true) + ", " + Utils.valNull(ClientId_1, false) + ", " + Utils.valNull(ClientReference_1, false) + ", " + Utils.valNull(ClientRequestTimeout_1?.ToString(), true) + ", " + Utils.valNull(ClientRequestTimeout_2?.ToString(), true) + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ClientId_1 { get { return _ClientId_1; } set { _ClientId_1 = value; } }
        public string ClientReference_1 { get { return _ClientReference_1; } set { _ClientReference_1 = value; } }
        public System.Nullable<int> ClientRequestTimeout_1 { get { return _ClientRequestTimeout_1; } set { _ClientRequestTimeout_1 = value; } }
        public System.Nullable<int> ClientRequestTimeout_2 { get { return _ClientRequestTimeout_2; } set { _ClientRequestTimeout_2 = value; } }
        public System.Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public System.Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    }
}
