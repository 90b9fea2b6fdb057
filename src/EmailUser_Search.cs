/*
 * Holds optional filters for an email user query and builds the text of an EXEC statement from
 * them. Search takes the user entry ID and session ID from the session through Utils and puts
 * SysDataSP before the procedure name. It then appends EntryID_1, EntryID_2, EmailAddress_1 and
 * UserRole_1, each only when it is set.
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
    public partial class EmailUser_Search
    {
		#region Variables Poperties Gets and Sets

       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EntryID_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _EmailAddress_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _UserRole_1;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  int? _EntryID_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _EmailAddress_2;
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       private  string _UserRole_2;

       private string sysDataSP = "SPs.";

       /// <summary>
       /// MVC model binding skips this property because of the Bind exclusion; code can still
       /// assign it.
       /// </summary>
       public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		#endregion

		#region Properties Search

        public string Search()
        {
            // Integer filters are checked with HasValue and converted with ToString before the
            // two-argument Utils.valNull. String filters are checked against null and go to the
            // one-argument valNull, so an empty string still adds its parameter.
            return @"EXEC "
                + SysDataSP
                + @"EmailUser_QS @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ?  @"
    , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ?  @"
    , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (EmailAddress_1 != null ? @"
    , @EmailAddress_1 = " + Utils.valNull(EmailAddress_1) : "")
                + (UserRole_1 != null ? @"
    , @UserRole_1 = " + Utils.valNull(UserRole_1) : "")
;
        }
        #endregion
       /// <summary>
       /// Assigning null removes the parameter from the Search text.
       /// </summary>
       public string EmailAddress_1 { get { return _EmailAddress_1; } set { _EmailAddress_1 = value; } }
       public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
       public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
       public string UserRole_1 { get { return _UserRole_1; } set { _UserRole_1 = value; } }
    }
}
