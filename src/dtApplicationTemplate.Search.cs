using ErpWeb.Services.MyCode;
using System.Diagnostics;
namespace ErpWeb.Services.Models
{
    public partial class ApplicationTemplate_Search
    {
        public ApplicationTemplate_Search()
        {
        }

        #if REPEAT // built in ApplicationTemplate_Search.cs
        public string Search()
        {
            string _str="select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                +",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ") WHERE 1=1"
                + (EntryID_1 == null ? "" : " and EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " and EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))
                + (ApplicationTypeFK_1 == null ? "" : " and ApplicationTypeFK>=" + Utils.valNull(ApplicationTypeFK_1.ToString(), true))
                + (ApplicationTypeFK_2 == null ? "" : " and ApplicationTypeFK<=" + Utils.valNull(ApplicationTypeFK_2.ToString(), true))
                + (ApplicationItemFK_1 == null ? "" : " and ApplicationItemFK>=" + Utils.valNull(ApplicationItemFK_1.ToString(), true))
                + (ApplicationItemFK_2 == null ? "" : " and ApplicationItemFK<=" + Utils.valNull(ApplicationItemFK_2.ToString(), true))
                + (SortOrder_1 == null ? "" : " and SortOrder like " + Utils.valNull(SortOrder_1, false))
                + (IsRequired_1 == null ? "" : " and IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true))

            ; return _str;
        }
        #endif

        #if REPEAT // built in ApplicationTemplate_Search.cs
        private string _SysDataSP="SysDataSP";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationTypeFK_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationTypeFK_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationItemFK_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ApplicationItemFK_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SortOrder_1; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SortOrder_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsRequired_1=null; [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsRequired_2=null;
        #endif
    }
}
