/*
 * Maps a record of the dbo.tbPickupAction table and turns it into text. ToStringUrlParameters
 * builds one string from every column, and ToString, ToStringJson and ToStringUrl each run that
 * string through a chain of fixed text replacements, so a change to its fragments changes all
 * three. The static Sys methods build command strings from SysDataSP, the current session values,
 * a search text, and either paging or a row id. PickupActionDetailsPickupActionFKs fetches the
 * detail records linked to this EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Security.Claims;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region HandlerName  = PickupAction


    [Table("tbPickupAction", Schema = "dbo")]
    public partial class PickupAction
    {

        #region Model 


        /// <summary>
        /// DebuggerBrowsableState.Never keeps each of these private fields out of the debugger's
        /// variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _PickupActionName = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Int64 _SysRowVersion = 0;


        #endregion

        #region Table Info

        /// <summary>
        /// Each of these three properties returns a fixed text that is resolved again on every get.
        /// </summary>
        public string _ModelName
        {
            get { return global::A.OTWB.B(234531); }
        }
        public string _TableName
        {
            get { return global::A.OTWB.B(234556); }
        }
        public string _SelectSQL
        {
            get { return global::A.OTWB.B(234585); }
        }

        #endregion

        #region Overrided methodes

        /// <summary>
        /// Applies three replacements, in order, to the parameter text built with parents off. The
        /// last replacement deletes every separator fragment, so each value runs straight into the
        /// next field's fragment. Each replacement sees the result of the ones before it, so
        /// reordering them changes the output.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Starts with the same two replacements as ToString and adds three more, but keeps the
        /// separators. It passes withParents through, and its default of true differs from the
        /// false default of ToStringUrlParameters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }


        /// <summary>
        /// Emits a fixed opening fragment and then one piece per column in a fixed order. A column
        /// with no value emits its own absent fragment: EntryID below 1, a null or empty name, or a
        /// null nullable. A column with a value emits a leading fragment, the value and a
        /// separator. For example, EntryID 7 gives the leading fragment, "7" and the separator,
        /// while EntryID 0 gives only the absent fragment. IsDeleted ("True" or "False") and
        /// SysRowVersion are always written, and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) +
                ((EntryID < 1) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(PickupActionName) ? global::A.OTWB.B(234695) : global::A.OTWB.B(234652) + PickupActionName + global::A.OTWB.B(6461)) +
                (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) +
                (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) +
                (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) +
                (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) +
                global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() +
                global::A.OTWB.B(24877);

        }

        /// <summary>
        /// Removes every occurrence of three fragments from the parameter text built with parents
        /// off. These include the opening fragment and the separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }


        #endregion

        #region Relations


        /// <summary>
        /// Runs the synchronous DTO.PickupActionDetails_X on the thread pool and makes a new call
        /// each time. The filter is a fixed prefix plus this EntryID. A non-empty sqlFilter is
        /// appended as " AND (" + sqlFilter + ")", so EntryID 5 with "IsDeleted = 0" ends in "5 AND
        /// (IsDeleted = 0)".
        /// </summary>
        public async virtual Task<ICollection<PickupActionDetails>> PickupActionDetailsPickupActionFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.PickupActionDetails_X(global::A.OTWB.B(192750) + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")));
        }


        #endregion

        #region Sys

        /// <summary>
        /// Private fixed text with the same value that PickupAction_Search starts its SysDataSP
        /// from.
        /// </summary>
        static string _SysDataSP = global::A.OTWB.B(234740);

        /// <summary>
        /// Concatenates a fixed start, SysDataSP, and the session values for Sessions.UserEntryID
        /// and Sessions.SessionID, each read with the same fallback argument. Next come the search
        /// text passed through MyCode.Utils.valNull, then pageNo and pageSize, which default to
        /// page 1 with size 25. The numbers use the invariant culture, so their text does not
        /// follow the server culture.
        /// </summary>
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same prefix and search as ALL but has no paging, ending instead with a fixed
        /// fragment and the id. RowLast, RowPrevious and RowNext differ only in that fragment, so a
        /// change to the shared prefix must be repeated in all five methods.
        /// </summary>
        public static string RowFirst(Int32 id, String search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16506)
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(Int32 id, String search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535)
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(Int32 id, String search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16562)
                + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(Int32 id, String search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16597)
                + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string PickupActionName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    #endregion
}
