using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class PlotOwnerShipChangeProcessing_Search
    {
        private string m_SysDataSP = "spSysQueryV1";
        #if REPEAT // built in PlotOwnerShipChangeProcessing_Search.Criteria.cs
        public string SysDataSP { private get { return m_SysDataSP; } set { m_SysDataSP = value; } }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_PlotOwnerShipChangeFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_PlotOwnerShipChangeFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_PlotOwnerShipChangeProcessingActionFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_PlotOwnerShipChangeProcessingActionFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_ActionBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? m_ActionBy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_DateStarted_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_DateStarted_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_DateCompleted_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? m_DateCompleted_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Notes_2;

        #if REPEAT // built in PlotOwnerShipChangeProcessing_Search.Criteria.cs
        public string Search()
        {
            return " select * from " + SysDataSP +"(" +
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? "," + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? "," + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PlotOwnerShipChangeFK_1 != null ? "," + Utils.valNull(PlotOwnerShipChangeFK_1.ToString(), true) : "") +
                (PlotOwnerShipChangeFK_2 != null ? "," + Utils.valNull(PlotOwnerShipChangeFK_2.ToString(), true) : "") +
                (PlotOwnerShipChangeProcessingActionFK_1 != null ? "," + Utils.valNull(PlotOwnerShipChangeProcessingActionFK_1.ToString(), true) : "") +
                (PlotOwnerShipChangeProcessingActionFK_2 != null ? "," + Utils.valNull(PlotOwnerShipChangeProcessingActionFK_2.ToString(), true) : "") +
                (ActionBy_1 != null ? "," + Utils.valNull(ActionBy_1.ToString(), true) : "") +
                (ActionBy_2 != null ? "," + Utils.valNull(ActionBy_2.ToString(), true) : "") +
                (DateStarted_1 != null ? "," + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                (DateStarted_2 != null ? "," + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                (DateCompleted_1 != null ? "," + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
                (DateCompleted_2 != null ? "," + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
                (Notes_1 != null ? "," + Utils.valNull(Notes_1, false) : "") + ")";
        }
        #endif
    }
}
