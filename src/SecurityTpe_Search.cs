/*
 * Builds, without running it, the text of a SQL exec call that searches security types through the
 * procedure named in SysDataSP, which model binding is barred from setting, so code must assign it
 * first.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SecurityTpe_Search
    {
        /// <summary>
        /// Leaving a bound null drops its parameter from the exec text rather than sending a null
        /// value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public String SecurityTpeName_1 { get; set; }
        public String SecurityTpeName_2 { get; set; }
        private String _OrderBy = "SecurityTpeByDEC";
        public SecurityTpe_Search() { }
        public String Search()
        {
            // Session user and session ID always lead the argument list; each filter follows only
            // when set, prefixed by a comma so the list stays well formed.
            String search = "exec " + SysDataSP
                + " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (SecurityTpeName_1 == null ? "" : ", @SecurityTpeName_1 = " +  ErpWeb.Services.MyCode.Utils.valNull(SecurityTpeName_1, false))
            ;
            return search;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
