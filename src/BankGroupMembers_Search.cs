/*
 * Builds, but does not run, the text of a T-SQL EXEC statement that calls a search stored
 * procedure for bank group members. It always passes the current user and session IDs, read from
 * session state. It adds one named parameter for each filter property that has a value. The Bind
 * attribute keeps SysDataSP out of MVC model binding, so request data never fills the procedure
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankGroupMembers_Search
    {
        private string _SysDataSP = "sysdata_TrxxTableSearch_J";

        /// <summary>
        /// The getter is private, so callers can replace the procedure name but only Search reads
        /// it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // A null filter adds nothing, so the statement names only the filters that were set.
            // For example, with only BankFK_1 = 3 the text ends with ", @BankFK_1 = " plus what
            // valNull returns for "3".
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "")
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "")
                + (BankFK_1 == null ? "" : ", @BankFK_1 = " + Utils.valNull(BankFK_1.ToString(), true) + "")
                + (BankFK_2 == null ? "" : ", @BankFK_2 = " + Utils.valNull(BankFK_2.ToString(), true) + "")
                + (BankGroupFK_1 == null ? "" : ", @BankGroupFK_1 = " + Utils.valNull(BankGroupFK_1.ToString(), true) + "")
                + (BankGroupFK_2 == null ? "" : ", @BankGroupFK_2 = " + Utils.valNull(BankGroupFK_2.ToString(), true) + "");
        }



        public int? BankFK_1 { get; set; }
        public int? BankFK_2 { get; set; }
        public int? BankGroupFK_1 { get; set; }
        public int? BankGroupFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
