using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
namespace ErpWeb.Services.Models
{
    public partial class ApplicationSubmittedProcessing_Search
    {
        public ApplicationSubmittedProcessing_Search()
        {
        }

        #if REPEAT // built in ApplicationSubmittedProcessing_Search.cs
        public string Search()
        {
            string _str="select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ") WHERE 1=1"
                + (EntryID_1 == null ? "" : " and EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " and EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))
                + (ApplicationSubmittedFK_1 == null ? "" : " and ApplicationSubmittedFK>=" + Utils.valNull(ApplicationSubmittedFK_1.ToString(), true))
                + (ApplicationSubmittedFK_2 == null ? "" : " and ApplicationSubmittedFK<=" + Utils.valNull(ApplicationSubmittedFK_2.ToString(), true))
                + (ApplicationProcessingActionFK_1 == null ? "" : " and ApplicationProcessingActionFK>=" + Utils.valNull(ApplicationProcessingActionFK_1.ToString(), true))
                + (ApplicationProcessingActionFK_2 == null ? "" : " and ApplicationProcessingActionFK<=" + Utils.valNull(ApplicationProcessingActionFK_2.ToString(), true))
                + (ActionBy_1 == null ? "" : " and ActionBy>=" + Utils.valNull(ActionBy_1.ToString(), true))
                + (ActionBy_2 == null ? "" : " and ActionBy<=" + Utils.valNull(ActionBy_2.ToString(), true))
                + (DateStarted_1 == null ? "" : " and DateStarted>=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : " and DateStarted<=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateCompleted_1 == null ? "" : " and DateCompleted>=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (DateCompleted_2 == null ? "" : " and DateCompleted<=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                + (Notes_1 == null ? "" : " and Notes like " + Utils.valNull(Notes_1, false))

            ; return _str;
        }
        #endif

        #if REPEAT // built in ApplicationSubmittedProcessing_Search.cs
        private string _SysDataSP="SysDataSP";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationSubmittedFK_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationSubmittedFK_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationProcessingActionFK_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationProcessingActionFK_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ActionBy_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ActionBy_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateStarted_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateStarted_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateCompleted_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateCompleted_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_2;
    }
}
