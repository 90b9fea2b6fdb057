using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class ProcessingAction_Search
    {
		 ///// Search String ///
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		 int? _EntryID_1; 
		 
		 [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		 string _ProcessingActionName_1; 
		 
		 [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		 		 int? _EntryID_2; 
		 
		 [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		 string _SysDataSP;

		 string _SelectSQL = "";
		 
		 #if REPEAT // built in ProcessingAction_Search.Criteria.cs
		 public ProcessingAction_Search()
		 {
		     
         }
		 #endif

        /// <summary>
        /// builds the stored procedure call with the session values and the set search parameters
        /// </summary>
        #if REPEAT // built in ProcessingAction_Search.Criteria.cs
        public string Search()
        {
		string sqlFilter = "";
sqlFilter+= SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"0") +"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +"";
                    sqlFilter += EntryID_1 == null ? "" : "," +Utils.valNull( EntryID_1.ToString() ,true);
            sqlFilter += EntryID_2 == null ? "" : "," +Utils.valNull( EntryID_2.ToString() ,true);
            sqlFilter += ProcessingActionName_1 == null ? "" : "," +Utils.valNull( ProcessingActionName_1 ,false);

return sqlFilter;
        }
        #endif
    }
}
