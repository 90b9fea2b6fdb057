/*
 * Maps a record of dbo.tbPickupActionDetails that links a PickupRequest and a PickupAction through
 * their EntryID values. It builds text the same way PickupAction does. When withParents is true,
 * ToStringUrlParameters nests each parent's own parameter text, which reads the parent through the
 * lazy Relations properties and can trigger a DTO lookup. Those properties fetch a parent on first
 * use and keep it in a private field. The static Sys methods build command strings from SysDataSP,
 * the session values, a search text, and either paging or a row id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Security.Claims;

namespace ErpWeb.Services.Models
{
    #region HandlerName  = PickupActionDetails


    [Table("tbPickupActionDetails", Schema = "dbo")]
    public partial class PickupActionDetails
    {

        #region Model 


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _PickupRequestFK = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _PickupActionFK = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ActionDetails = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ApplyTo = null;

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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef = null;

        /// <summary>
        /// Cache for the parent request, filled by PickupRequestPickupRequestFK once a lookup
        /// returns a row.
        /// </summary>
        PickupRequest _PickupRequestPickupRequestFK = null;

        /// <summary>
        /// Cache for the parent action, filled by PickupActionPickupActionFK once a lookup returns
        /// a row.
        /// </summary>
        PickupAction _PickupActionPickupActionFK = null;


        #endregion

        #region Table Info

        /// <summary>
        /// Each of these three properties returns a fixed text that is resolved again on every get.
        /// </summary>
        public string _ModelName
        {
            get { return global::A.OTWB.B(234826); }
        }
        public string _TableName
        {
            get { return global::A.OTWB.B(234865); }
        }
        public string _SelectSQL
        {
            get { return global::A.OTWB.B(234908); }
        }

        #endregion

        #region Overrided methodes

        /// <summary>
        /// Uses the same replacement chain as PickupAction.ToString with parents off, so the
        /// foreign keys appear only as plain ids and no parent is loaded.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Defaults withParents to true, so both parents are expanded and may be fetched. The five
        /// replacements match those in PickupAction.ToStringJson.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }


        /// <summary>
        /// A foreign key below 1 emits nothing at all, whereas EntryID below 1 emits an absent
        /// fragment. With withParents set, the parent's complete parameter text is nested between a
        /// leading fragment and a closing fragment; without it, only the key and a separator
        /// appear. For example, PickupActionFK 3 without parents gives the leading fragment, "3"
        /// and the separator. SysRef follows SysRowVersion after a separator, and the text ends
        /// with a closing fragment.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) +
                ((EntryID < 1) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) +
                ((PickupRequestFK < 1) ? "" : (withParents ? global::A.OTWB.B(216923) + PickupRequestPickupRequestFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(216882) + PickupRequestFK.ToString() + global::A.OTWB.B(6461))) +
                ((PickupActionFK < 1) ? "" : (withParents ? global::A.OTWB.B(235028) + PickupActionPickupActionFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(234989) + PickupActionFK.ToString() + global::A.OTWB.B(6461))) +
                (string.IsNullOrEmpty(ActionDetails) ? global::A.OTWB.B(235104) : global::A.OTWB.B(235067) + ActionDetails + global::A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(ApplyTo) ? global::A.OTWB.B(235168) : global::A.OTWB.B(235143) + ApplyTo + global::A.OTWB.B(6461)) +
                (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) +
                (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) +
                (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) +
                (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) +
                global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() +
                global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)) +
                global::A.OTWB.B(16224);

        }

        /// <summary>
        /// Removes the opening fragment, the closing fragment and every separator from the
        /// parameter text built with parents off.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }


        #endregion

        #region Relations


        /// <summary>
        /// Entity Framework data annotations tie this navigation to the PickupRequestFK column and
        /// to the PickupActionDetailsPickupRequestFKs collection on PickupRequest.
        /// </summary>
        [ForeignKey("PickupRequestFK")]
        [InverseProperty("PickupActionDetailsPickupRequestFKs")]

        public virtual PickupRequest PickupRequestPickupRequestFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned without any lookup.
                if (PickupRequestFK < 1) return null;
                // Returns the cached parent when there is one. Otherwise it asks
                // DTO.PickupRequest_X using a fixed prefix plus the key and keeps the first row.
                // If no row comes back the field stays null, so every later read repeats the
                // lookup.
                return _PickupRequestPickupRequestFK = _PickupRequestPickupRequestFK ?? DTO.PickupRequest_X(global::A.OTWB.B(217081) + PickupRequestFK.ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Ties this navigation to the PickupActionFK column and to the
        /// PickupActionDetailsPickupActionFKs collection that PickupAction exposes as a method.
        /// </summary>
        [ForeignKey("PickupActionFK")]
        [InverseProperty("PickupActionDetailsPickupActionFKs")]

        public virtual PickupAction PickupActionPickupActionFK
        {
            get
            {
                if (PickupActionFK < 1) return null;
                // Caches the same way as the request parent; a key below 1 gives null, and a
                // missing row is looked up again on each read.
                return _PickupActionPickupActionFK = _PickupActionPickupActionFK ?? DTO.PickupAction_X(global::A.OTWB.B(235195) + PickupActionFK.ToString()).FirstOrDefault();
            }
        }

        #endregion

        #region Sys

        /// <summary>
        /// Private fixed text with the same value that PickupActionDetails_Search starts its
        /// SysDataSP from.
        /// </summary>
        static string _SysDataSP = global::A.OTWB.B(235298);

        /// <summary>
        /// Joins a fixed start, SysDataSP, the session values for Sessions.UserEntryID and
        /// Sessions.SessionID, the search text passed through MyCode.Utils.valNull, and pageNo and
        /// pageSize. The two numbers are formatted in the invariant culture, and the defaults give
        /// page 1 with size 25.
        /// </summary>
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the prefix and search text of ALL. Each
        /// ends with its own fixed fragment and the id instead of paging.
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
        public string ActionDetails { get; set; }
        public string ApplyTo { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int PickupActionFK { get; set; }
        public int PickupRequestFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        public string Name { get; set; }
    }

    #endregion
}
