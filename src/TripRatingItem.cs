/*
 * Represents one row of dbo.tbTripRatingItem and builds the command text used to read it. The
 * static methods return EXEC strings for a settable procedure name, each combining an action
 * keyword with the session's user entry id and session id. ToStringUrlParameters writes the
 * instance's set values as query-string pairs, which ToString, ToStringJson and ToStringUrl
 * reshape. TripRatingTripRatingItemFKs runs a fresh query for the child ratings on every call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The procedure name is static with a public setter, so one assignment changes the procedure
    /// for every caller in the process. RowNext(7) gives EXEC sp_TripRatingItem 'RowNext', the user
    /// entry id, the quoted session id, the Utils.valNull form of an empty search, then 7 in the
    /// invariant culture.
    /// </summary>
    [Table("tbTripRatingItem", Schema = "dbo")]
    public class TripRatingItem
    {
        /// <summary>
        /// Instantiates a new instance of this class.
        /// </summary>
        public TripRatingItem() { }
        /// <summary>
        /// SysDataSP
        /// </summary>
        static string _SysDataSP = "sp_TripRatingItem";
        /// <summary>
        /// SysDataSP
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowFirst
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowFirst', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowLast
        /// </summary>
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowLast', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowPrevious
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowPrevious', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowNext
        /// </summary>
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowNext', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public string _ModelName { get { return "TripRatingItem"; } }
        /// <summary>
        /// Unlike Donation, the table name is a literal here, with no constant to read statically.
        /// </summary>
        public string _TableName { get { return "tbTripRatingItem"; } }
        /// <summary>
        /// Reads go through the vwTripRatingItem view.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vwTripRatingItem"; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// An EntryID below 1 is omitted from the URL pairs, and EntryID is also the key the child
        /// query uses.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TripRatingItemName;
        /// <summary>
        /// A null or empty name is omitted; other names are appended as they are, with no encoding.
        /// </summary>
        public string TripRatingItemName { get { return _TripRatingItemName; } set { _TripRatingItemName = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        /// <summary>
        /// IsDeleted is always written as True or False.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        /// <summary>
        /// SysRowVersion is always written, last and without a trailing ampersand. For EntryID 3
        /// and name Clean the pairs are
        /// ?EntryID=3&amp;TripRatingItemName=Clean&amp;IsDeleted=False&amp;SysRowVersion=0, and
        /// ToStringUrl gives EntryID/3/TripRatingItemName/Clean/IsDeleted/False/SysRowVersion/0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

		/// <summary>
		/// ToString
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("%3A", ":").Replace("%2F", "/").Replace("&", "%26"); }
		/// <summary>
		/// ToStringJson
		/// </summary>
		public string ToStringJson(bool withParents = true ) { return ToStringUrlParameters(withParents).Replace("%3A", ":").Replace("%2F", "/").Replace("%", "%25").Replace("%7C","|") .Replace("|", "%7C"); }
		/// <summary>
		/// ToStringUrlParameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false ) { return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString()+ "&") +(string.IsNullOrEmpty(TripRatingItemName) ? "" : "TripRatingItemName=" + TripRatingItemName+ "&") +(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +"IsDeleted=" + IsDeleted+ "&" +"SysRowVersion=" + SysRowVersion+ ""; }
		/// <summary>
		/// ToStringUrl
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace( "?", "").Replace( "&", "/").Replace("=","/"); }

        /// <summary>
        /// TripRatingTripRatingItemFKs
        /// </summary>
        public virtual async Task<ICollection<TripRating>> TripRatingTripRatingItemFKs(string sqlFilter = "")
        {
            // EntryID is bound as the @EntryID parameter, while a non-empty sqlFilter is appended
            // as raw SQL inside AND ( ). For example, "IsDeleted = 0" adds AND (IsDeleted = 0).
            // Utils.V runs the query and DTO.TripRating builds the collection, with no caching
            // between calls.
            return DTO.TripRating(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTripRating] WHERE TripRatingItemFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

    }
}
