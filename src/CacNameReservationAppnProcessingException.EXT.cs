using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class CacNameReservationAppnProcessingException_Search
    {
        /// <summary>
        /// This is an instance field, unlike the static one on the entity, so overriding it affects
        /// only this search object.
        /// </summary>
        private string _SysDataSP = "spTBLCacNameReservationAppnProcessingException";
        #if REPEAT // built in CacNameReservationAppnProcessingException_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            // A bound is added only when it is non-null, which allows one-sided ranges: only _1 or
            // only _2 may be given. Numeric and key bounds pass true to valNull and the notes pass
            // false, so the two kinds are treated differently there. Dates go through ToDateString
            // before valNull. The notes have only a _1 value, with no upper bound.
            return "?sqlString='" + SysDataSP + "'" + "&StrStrUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + "&StrSessionId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
            + ((EntryID_1 == null) ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + ((EntryID_2 == null) ? "" : "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + ((CacNameReservationAppnFK_1 == null) ? "" : "&CacNameReservationAppnFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CacNameReservationAppnFK_1.ToString(), true))
            + ((CacNameReservationAppnFK_2 == null) ? "" : "&CacNameReservationAppnFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CacNameReservationAppnFK_2.ToString(), true))
            + ((ExceptionTypeFK_1 == null) ? "" : "&ExceptionTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true))
            + ((ExceptionTypeFK_2 == null) ? "" : "&ExceptionTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true))
            + ((DateRaised_1 == null) ? "" : "&DateRaised_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1)))
            + ((DateRaised_2 == null) ? "" : "&DateRaised_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2)))
            + ((DateResolved_1 == null) ? "" : "&DateResolved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1)))
            + ((DateResolved_2 == null) ? "" : "&DateResolved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2)))
            + ((ExceptionNotes_1 == null) ? "" : "&ExceptionNotes_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false)))
            + ((ResolutionNotes_1 == null) ? "" : "&ResolutionNotes_1=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false)));
        }

    }

}
