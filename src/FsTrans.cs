/*
 * Maps one row of dbo.tbFsTrans (a dated amount with optional coordinates, three parent keys and
 * audit columns) onto an object whose fields start at defaults, and whose properties are plain
 * backing-field wrappers. Parent rows are fetched lazily, one query per key, and cached on the
 * instance; related FsRefund rows are fetched on every call. Every text form is derived from
 * ToStringUrlParameters by string replacement. Static methods build call strings for one stored
 * procedure, shared class-wide through SysDataSP, for paging and record navigation.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    [Table("tbFsTrans", Schema = "dbo")]
    public partial class FsTrans
    {
        /// <summary>
        /// A value below 1 is rendered as an empty value by ToStringUrlParameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = 0;

        /// <summary>
        /// Set when the object is constructed, so a new instance carries its creation time until a
        /// loaded value replaces it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate = DateTime.Now;

        /// <summary>
        /// Zero is rendered as the text null in ToStringUrlParameters, so an amount of 0 cannot be
        /// told apart from a missing one there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _TransAmount = 0.0000M;

        /// <summary>
        /// A key below 1 means no parent: the matching lazy property returns null and the key is
        /// left out of ToStringUrlParameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FsVehicleFk = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FsCardFK = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FsPosFK = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Lat = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Lng = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef = null;

        /// <summary>
        /// Fixed metadata; _SelectSQL has no IsDeleted filter, so it returns every row.
        /// </summary>
        public string _ModelName { get { return "FsTrans"; } }
        public string _TableName { get { return "tbFsTrans"; } }
        public string _SelectSQL { get { return "select * from dbo.tbFsTrans"; } }

        public override string ToString()
        {
            // Only the key text "&EntryID=" and "&SysRef=" is removed, so their values stay; with
            // EntryID 5 the result begins "5TransDate=".
            return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&SysRef=", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so rendering can load each set parent from the
            // database and nest its own rendering in place of the key.
            return ToStringUrlParameters(withParents).Replace("&EntryID=", "").Replace("&SysRef=", "")
                .Replace("&", ", ").Replace("=", ":")
                .Replace(" null", "\"null\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each pair is wrapped as "&Key=value&", so neighbours meet as "&&" and the callers
            // can strip the separators; dates and decimals use the current culture.
            return "" +
                "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
                "&TransDate=" + TransDate.ToString() + "&" +
                "&TransAmount=" + (TransAmount == 0M ? "null" : TransAmount.ToString()) + "&" +
                 (FsVehicleFk < 1 ? "" : (withParents ? "&FsVehicleFk=" + FsVehicleFsVehicleFk.ToStringUrlParameters(withParents) + "&" :
                    "&FsVehicleFk=" + FsVehicleFk.ToString() + "&")) +
                 (FsCardFK < 1 ? "" : (withParents ? "&FsCardFK=" + FsCardFsCardFK.ToStringUrlParameters(withParents) + "&" :
                    "&FsCardFK=" + FsCardFK.ToString() + "&")) +
                 (FsPosFK < 1 ? "" : (withParents ? "&FsPosFK=" + FsPosFsPosFK.ToStringUrlParameters(withParents) + "&" :
                    "&FsPosFK=" + FsPosFK.ToString() + "&")) +
                "&Lat=" + (Lat == null ? "null" : Lat.ToString()) + "&" +
                "&Lng=" + (Lng == null ? "null" : Lng.ToString()) + "&" +
                "&CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&" +
                "&CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&" +
                "&UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&" +
                "&UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&" +
                "&IsDeleted=" + IsDeleted.ToString() + "&" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" +
            "";
        }

        public string ToStringUrl()
        {
            // Produces the same text as ToString.
            return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&SysRef=", "").Replace("&", "");
        }

        public virtual async Task<ICollection<FsRefund>> FsRefundFsTransFKs(string sqlFilter = "")
        {
            // Passes the column name FsTransFK and this EntryID to DataHelper, so nothing is
            // cached and each call queries again.
            return await DataHelper.ObjectListAsync<FsRefund>(null, "FsTransFK", EntryID, sqlFilter);
        }

        /// <summary>
        /// The row is cached only when the query finds one; when it finds none the field stays null
        /// and the next read queries again. Changing FsVehicleFk afterwards does not clear the
        /// cache, so the old parent is still returned.
        /// </summary>
        [ForeignKey("FsVehicleFk")]
        [InverseProperty("FsTransFsVehicleFks")]
        public virtual FsVehicle FsVehicleFsVehicleFk { get { return FsVehicleFk < 1 ? null : (_FsVehicleFsVehicleFk != null ? _FsVehicleFsVehicleFk : _FsVehicleFsVehicleFk = DTO.FsVehicle_X("SELECT * FROM tbFsVehicle WHERE EntryID= " + FsVehicleFk.ToString()).FirstOrDefault()); } }
        private FsVehicle _FsVehicleFsVehicleFk = null;
        /// <summary>
        /// Same lazy load and cache as the vehicle parent, keyed by FsCardFK.
        /// </summary>
        [ForeignKey("FsCardFK")]
        [InverseProperty("FsTransFsCardFKs")]
        public virtual FsCard FsCardFsCardFK { get { return FsCardFK < 1 ? null : (_FsCardFsCardFK != null ? _FsCardFsCardFK : _FsCardFsCardFK = DTO.FsCard_X("SELECT * FROM tbFsCard WHERE EntryID= " + FsCardFK.ToString()).FirstOrDefault()); } }
        private FsCard _FsCardFsCardFK = null;
        /// <summary>
        /// Same lazy load and cache as the vehicle parent, keyed by FsPosFK.
        /// </summary>
        [ForeignKey("FsPosFK")]
        [InverseProperty("FsTransFsPosFKs")]
        public virtual FsPos FsPosFsPosFK { get { return FsPosFK < 1 ? null : (_FsPosFsPosFK != null ? _FsPosFsPosFK : _FsPosFsPosFK = DTO.FsPos_X("SELECT * FROM tbFsPos WHERE EntryID= " + FsPosFK.ToString()).FirstOrDefault()); } }
        private FsPos _FsPosFsPosFK = null;

        #region SQL Statements
        /// <summary>
        /// Static, so the procedure name is shared by every instance and every statement built
        /// below.
        /// </summary>
        private static string _SysDataSP = "sql_sys_data"; // can not be accessed outside this class
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "" + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @search=" + Utils.valNull(search) + ", @Action='select_all', @page_no=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @page_size=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "")
        { return "" + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @search=" + Utils.valNull(search) + ", @Action='select_first_previous', @id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")
        { return "" + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @search=" + Utils.valNull(search) + ", @Action='select_last_next', @id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")
        { return "" + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @search=" + Utils.valNull(search) + ", @Action='select_previous', @id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")
        { return "" + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @search=" + Utils.valNull(search) + ", @Action='select_next', @id=" + id.ToString(CultureInfo.InvariantCulture); }
        #endregion
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int FsCardFK { get { return _FsCardFK; } set { _FsCardFK = value; } }
        public int FsPosFK { get { return _FsPosFK; } set { _FsPosFK = value; } }
        /// <summary>
        /// Changing the key leaves _FsVehicleFsVehicleFk as it was.
        /// </summary>
        public int FsVehicleFk { get { return _FsVehicleFk; } set { _FsVehicleFk = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public decimal? Lat { get { return _Lat; } set { _Lat = value; } }
        public decimal? Lng { get { return _Lng; } set { _Lng = value; } }
        /// <summary>
        /// Setting this changes the procedure called by every later statement from any instance,
        /// because the field behind it is static.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public decimal TransAmount { get { return _TransAmount; } set { _TransAmount = value; } }
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
