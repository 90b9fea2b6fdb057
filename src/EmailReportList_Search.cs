/*
 * Holds optional integer filters for an email report list query and turns them into the text of
 * one EXEC statement. Search reads the user entry ID and session ID from the session through Utils
 * and puts SysDataSP before the procedure name. It then appends one named parameter for each
 * filter that has a value; null filters are left out of the call.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailReportList_Search
    {
		#region Variables Poperties Gets and Sets

       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EntryID_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EmailReportFK_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EmailUserFK_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EntryID_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EmailReportFK_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EmailUserFK_2;

       /// <summary>
       /// Prefix placed before the procedure name in every Search result.
       /// </summary>
       private string sysDataSP = "SPs.";

       /// <summary>
       /// Only the setter is public, and the Bind attribute excludes this property, so MVC model
       /// binding never sets it from a request.
       /// </summary>
       public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		#endregion

		#region Properties Search

        public string Search()
        {
            // Example: with only EntryID_1 = 5 set, the text is EXEC SPs.EmailReportList_QS with
            // @UserEntryID and @SessionID, then a new line with , @EntryID_1 = and the result of
            // Utils.valNull("5", true). Each optional parameter supplies its own leading comma, so
            // the two session arguments must stay first.
            return @"EXEC "
                + SysDataSP
                + @"EmailReportList_QS @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ?  @"
    , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ?  @"
    , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (EmailReportFK_1.HasValue ?  @"
    , @EmailReportFK_1 = " + Utils.valNull(EmailReportFK_1.ToString(), true) : "")
                + (EmailReportFK_2.HasValue ?  @"
    , @EmailReportFK_2 = " + Utils.valNull(EmailReportFK_2.ToString(), true) : "")
                + (EmailUserFK_1.HasValue ?  @"
    , @EmailUserFK_1 = " + Utils.valNull(EmailUserFK_1.ToString(), true) : "")
                + (EmailUserFK_2.HasValue ?  @"
    , @EmailUserFK_2 = " + Utils.valNull(EmailUserFK_2.ToString(), true) : "")
;
        }
        #endregion
       /// <summary>
       /// Setting a filter to null drops its parameter from the Search text rather than sending a
       /// null.
       /// </summary>
       public int? EmailReportFK_1 { get { return _EmailReportFK_1; } set { _EmailReportFK_1 = value; } }
       public int? EmailReportFK_2 { get { return _EmailReportFK_2; } set { _EmailReportFK_2 = value; } }
       public int? EmailUserFK_1 { get { return _EmailUserFK_1; } set { _EmailUserFK_1 = value; } }
       public int? EmailUserFK_2 { get { return _EmailUserFK_2; } set { _EmailUserFK_2 = value; } }
       public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
       public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    }
}
