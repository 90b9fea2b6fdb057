/*
 * Holds optional search filters and turns them into a T-SQL EXEC string for a stored procedure,
 * passing the session's user entry ID and session ID, then only the filters that have values.
 */
using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps request data from choosing the procedure
    /// name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VerificationMode_Search
    {
        #region Filter

        public int? EntryID_1 {get;set;}
        public int? EntryID_2 {get;set;}
        
        public string VerificationModeName_1 {get;set;}
        

        #endregion

        #region Filter
        
        #region AllReportsURLs

        private string _SysDataSP = "VerificationMode_X";

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public String Search()
        {
            // Unset filters add nothing, so with only EntryID_2 set the string ends ", @EntryID_2
            // = " plus the valNull result.
            string search = "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
                ( !EntryID_1.HasValue ? "" :  ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) )+
                ( !EntryID_2.HasValue ? "" :  ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) )+
                ( VerificationModeName_1 == null ? "" :  ", @VerificationModeName_1 = " + Utils.valNull(VerificationModeName_1) )
            ;
            return search;
        }

        #endregion

        #endregion
        
    }
    
}
