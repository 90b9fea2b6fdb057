/*
 * Holds optional filters for pickup action searches, and Search builds from them one command
 * string headed by SysDataSP and the current session's user entry ID and session ID.
 */
using System;

namespace ErpWeb.Services.Models
{
    #region HandlerName  = PickupAction_Search


    /// <summary>
    /// Model binding excludes SysDataSP and its getter is private, so the initial value stays
    /// unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PickupAction_Search
    {
        #region Params 

        string _SysDataSP = global::A.OTWB.B(234740);
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public Int32? EntryID_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public String PickupActionName_1 { get; set; }


        #endregion

        #region Sys
        public String Search()

        {
            // Filters left null add nothing; PickupActionName_1 goes to valNull with false, unlike
            // the integer IDs, which pass true.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (PickupActionName_1 == null ? "" : global::A.OTWB.B(234777) + MyCode.Utils.valNull(PickupActionName_1, false));
        }


        #endregion
    }

    #endregion
}
