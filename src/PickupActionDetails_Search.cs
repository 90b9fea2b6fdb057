/*
 * Holds optional filter values for pickup action detail searches and turns them into one command
 * string in Search. The string starts with SysDataSP and the current session's user entry ID and
 * session ID, then adds a fragment for each filter that is not null, in a fixed order.
 */
using System;

namespace ErpWeb.Services.Models
{
    #region HandlerName  = PickupActionDetails_Search


    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot replace the value from the field
    /// initializer, and the private getter leaves Search as its only reader.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PickupActionDetails_Search
    {
        #region Params 

        string _SysDataSP = global::A.OTWB.B(235298);
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public Int32? EntryID_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public Int32? PickupRequestFK_1 { get; set; }
        public Int32? PickupRequestFK_2 { get; set; }
        public Int32? PickupActionFK_1 { get; set; }
        public Int32? PickupActionFK_2 { get; set; }
        public String ActionDetails_1 { get; set; }
        public String ApplyTo_1 { get; set; }


        #endregion

        #region Sys
        public String Search()

        {
            // Each null filter adds an empty string, so with every filter null the result holds
            // only the prefix, SysDataSP and the two session values. Integer filters go to valNull
            // with true and string filters with false; for example, if only EntryID_1 is 5, the
            // fragment for it is followed by valNull("5", true).
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (PickupRequestFK_1 == null ? "" : global::A.OTWB.B(217241) + MyCode.Utils.valNull(PickupRequestFK_1.ToString(), true)) +
                (PickupRequestFK_2 == null ? "" : global::A.OTWB.B(217288) + MyCode.Utils.valNull(PickupRequestFK_2.ToString(), true)) +
                (PickupActionFK_1 == null ? "" : global::A.OTWB.B(235349) + MyCode.Utils.valNull(PickupActionFK_1.ToString(), true)) +
                (PickupActionFK_2 == null ? "" : global::A.OTWB.B(235394) + MyCode.Utils.valNull(PickupActionFK_2.ToString(), true)) +
                (ActionDetails_1 == null ? "" : global::A.OTWB.B(235439) + MyCode.Utils.valNull(ActionDetails_1, false)) +
                (ApplyTo_1 == null ? "" : global::A.OTWB.B(235482) + MyCode.Utils.valNull(ApplyTo_1, false));
        }


        #endregion
    }

    #endregion
}
