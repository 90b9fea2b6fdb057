using ErpWeb.Services.MyCode;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class EmailReport_Search
    {
		#region Variables Poperties Gets and Sets

       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EntryID_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ReportName_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ClientName_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _SolutionProjectName_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ProjectNamespace_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ProjectClassName_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ClassMethod_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EntryID_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ReportName_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ClientName_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _SolutionProjectName_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ProjectNamespace_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ProjectClassName_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _ClassMethod_2;

       private string sysDataSP = "SPs.";

       #if REPEAT // built in EmailReport_Search.Criteria.cs
       public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
       #endif

		#endregion

		#region Properties Search

        public string Search()
        {
            return @"EXEC "
                + SysDataSP
                + @"EmailReport_QS @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ?  @"
    , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ?  @"
    , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ReportName_1 != null ? @"
    , @ReportName_1 = " + Utils.valNull(ReportName_1) : "")
                + (ClientName_1 != null ? @"
    , @ClientName_1 = " + Utils.valNull(ClientName_1) : "")
                + (SolutionProjectName_1 != null ? @"
    , @SolutionProjectName_1 = " + Utils.valNull(SolutionProjectName_1) : "")
                + (ProjectNamespace_1 != null ? @"
    , @ProjectNamespace_1 = " + Utils.valNull(ProjectNamespace_1) : "")
                + (ProjectClassName_1 != null ? @"
    , @ProjectClassName_1 = " + Utils.valNull(ProjectClassName_1) : "")
                + (ClassMethod_1 != null ? @"
    , @ClassMethod_1 = " + Utils.valNull(ClassMethod_1) : "")
;
        }
        #endregion
    }
}
