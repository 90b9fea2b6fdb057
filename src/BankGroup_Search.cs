/*
 * Builds the text of a T-SQL EXEC statement for a bank group search. It has the same session
 * parameters and null-skipping filters as the member search, with parent, name and notes filters.
 * SysDataSP is again excluded from model binding.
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
    public partial class BankGroup_Search
    {
        private string _SysDataSP = "sysdata_TrxxTableSearch_J";

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // The integer filters pass true to valNull and the two string filters pass false. Each
            // filter that is not null is added after the session ID with a leading comma, so the
            // order of the named parameters stays fixed.
            return @" EXEC " + SysDataSP + @" 
                @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'
                , @sid = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "")
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "")
                + (ParentFK_1 == null ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true) + "")
                + (ParentFK_2 == null ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true) + "")
                + (BankGroupName_1 == null ? "" : ", @BankGroupName_1 = " + Utils.valNull(BankGroupName_1, false) + "")
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false) + "");
        }



        /// <summary>
        /// The name and notes filters have only a _1 property, while the ID filters come in _1 and
        /// _2 pairs.
        /// </summary>
        public string BankGroupName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
    }
}
