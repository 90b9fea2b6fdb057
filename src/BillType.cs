/*
 * BillType is a row of the dbo.tbBillType table, kept in private fields behind plain properties,
 * plus builders that turn a row or a set of criteria into text. ToStringUrlParameters builds the
 * base text of a row; ToString, ToStringJson and ToStringUrl post-process that text with chained
 * replacements. The static builders ALL and RowFirst through RowNext all start with the shared
 * static SysDataSP and the current session's user and session IDs, then add search and paging or
 * row-position parts. BillType_Search holds optional criteria and builds a similar string from
 * only the criteria that are set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	using A;

	[Table("tbBillType", Schema = "dbo")]
    public partial class BillType
    {
        
        #region model
        /// <summary>
        /// The backing fields are hidden from the debugger, so only the public properties at the
        /// end of the class show while debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BillTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        /// <summary>
        /// Static, so every BillType and every static builder reads the same value; setting
        /// BillType.SysDataSP changes it for all of them, but not for BillType_Search, which has
        /// its own copy.
        /// </summary>
        static string _SysDataSP = OTWB.B(313060);

        /// <summary>
        /// Name of the data model<br />
        /// </summary>
        public string _ModelName
        {
            // OTWB.B is called again on every read; the result is not stored.
            get
            {
                return OTWB.B(312891);
            }
        }

        /// <summary>
        /// The name of the underlying table in the database<br />
        /// </summary>
        public string _TableName
        {
            get
            {
                return OTWB.B(312908);
            }
        }

        /// <summary>
        /// Base SQL query<br />
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return OTWB.B(312929);
            }
        }
        #endregion

        #region to string
        public override string ToString() {
            // The replacements run left to right, so each one works on the output of the one
            // before; the last removes every OTWB.B(6461) fragment left by ToStringUrlParameters.
            return
                ToStringUrlParameters(false)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // The first two replacements match ToString; the three after them differ, and
            // withParents is passed through.
            return
                ToStringUrlParameters(withParents)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(3788), OTWB.B(11900))
                .Replace(OTWB.B(15067), OTWB.B(3604))
                .Replace(OTWB.B(15074), OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {

            // Each optional field adds one of two fragments. EntryID below 1 (for example 0 or
            // -5), an empty or null BillTypeName, or a null nullable value adds the alternate
            // fragment; otherwise the value is wrapped in a prefix and OTWB.B(6461), so EntryID 7
            // gives prefix + "7" + suffix. IsDeleted and SysRowVersion are always written. The
            // dates use the current culture's ToString format.
            return
                OTWB.B(8419) +
                (this.EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461)) +
                (string.IsNullOrEmpty(this.BillTypeName) ? OTWB.B(313023) : OTWB.B(312988) + this.BillTypeName + OTWB.B(6461)) +
                (!this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461)) +
                (!this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461)) +
                (!this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461)) +
                (!this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461)) +
                OTWB.B(16108) + this.IsDeleted.ToString() +
                OTWB.B(16137) + this.SysRowVersion.ToString() +
            OTWB.B(24877);
        }
        public string ToStringUrl()
        {
            // Three fragments are removed from the base text, including the OTWB.B(6461) suffix
            // after each set value.
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        #endregion


        #region referenced in other models
        /// <summary>
        /// A getter for BillBoardRate pointing to this BillType using BillTypeFK
        /// </summary>
        public async virtual Task<ICollection<BillBoardRate>> BillBoardRateBillTypeFKs(string sqlFilter = "")
        {
            // The filter is built from this row's EntryID, then sqlFilter is appended as-is; the
            // default empty string adds nothing. Each call awaits a new DTO.BillBoardRate call.
            return await DTO.BillBoardRate(OTWB.B(159178) + EntryID + OTWB.B(16376) + sqlFilter);
        }

        #endregion

        #region sql
        /// <summary>
        /// SQL for selecting all data from DB
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user ID and session ID are read at the time of the call, so the result
            // depends on the current session. pageNo and pageSize use the invariant culture, so
            // digits do not vary by locale. They are not range-checked: ALL("", 2, 50) appends "2"
            // and "50", and 0 or a negative number passes through unchanged.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +  OTWB.B(16427) +
             Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return first row in a pager
        /// </summary>
        /// <param name="id">current id</param>
        /// <param name="search">search text</param>
        public static string RowFirst(int id, string search = "")
        {
            // The text up to the search part is the same as in ALL; only the fragment before id
            // tells the four row builders apart.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return last data in a pager
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except for the fragment placed before id.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return previous row in a pager
        /// </summary>
        /// <param name="id">current id</param>
        /// <param name="search">search text</param>
        public static string RowPrevious(int id, string search = "")
        {
            // id is written with the invariant culture, so a negative or zero id is passed through
            // as-is.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return next row in a pager
        /// </summary>
        /// <param name="id">current id</param>
        /// <param name="search">search text</param>
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowPrevious only in the fragment before id.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion //sql
        public string BillTypeName { get { return _BillTypeName; } set { _BillTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// A static property over _SysDataSP, so a value set here is seen by every later call to
        /// the static builders.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillType_Search
    {
        #region model
        /// <summary>
        /// Criteria fields stay null until set, and Search skips a null criterion.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BillTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BillTypeName_2;

        /// <summary>
        /// An instance field, set per object from the same OTWB.B call as BillType's static value;
        /// MVC model binding excludes it, so request data cannot set it.
        /// </summary>
        string _SysDataSP = OTWB.B(313060);
        #endregion

        #region constructor and SQL
        /// <summary>
        /// The empty constructor leaves every criterion null, so Search on a fresh object returns
        /// only the prefix and session part, with no search or paging part as ALL has.
        /// </summary>
        public BillType_Search()
        {
        }

        /// <summary>
        /// SQL for searching data with the filled search criteria
        /// </summary>
        public string Search()
        {
            // A criterion is added only when it is non-null; an empty BillTypeName_1 is still
            // added. The EntryID values go to valNull with true and the name with false. With only
            // EntryID_1 = 5 set, the result is the session part plus one EntryID_1 fragment.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
             (EntryID_1 == null ? "" : OTWB.B(16669)+ Utils.valNull(EntryID_1.ToString(), true)) +
             (EntryID_2 == null ? "" : OTWB.B(16700)+ Utils.valNull(EntryID_2.ToString(), true)) +
             (BillTypeName_1 == null ? "" : OTWB.B(313089)+ Utils.valNull(BillTypeName_1,false)) +
             "";
        }
        #endregion //constructor and SQL
        public string BillTypeName_1 { get { return _BillTypeName_1; } set { _BillTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Read by Search for the text that follows the shared prefix.
        /// </summary>
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
