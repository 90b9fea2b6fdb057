/*
 * Builds the text of a stored-procedure call for a bank-number search. The call carries the
 * current user and session values, plus any filter property that has been set. Filters are usually
 * filled by MVC model binding; the class attribute keeps SysDataSP out of that binding.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
 

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NqrBankNo_Search
    {
        /// <summary>
        /// Only code inside the class can read the procedure name, and it falls back to the default
        /// shown here.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.pSysNqrBankNo";

        public NqrBankNo_Search()
        {
        }

        public string Search()
        {
            // Filters are appended in a fixed order, and an unset one adds nothing. With only
            // EntryID_1 = 5, the text ends with ", @EntryID_1 = " plus the result of
            // Utils.valNull("5", true).
            return ""
                + "EXEC "
                + this.SysDataSP
                + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ((this.EntryID_1.HasValue) ? ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + ((!this.EntryID_2.HasValue) ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
                + ((this.NIPCode_1 == null) ? "" : ", @NIPCode_1 = " + Utils.valNull(this.NIPCode_1, false))
                + ((!this.CustomerBankAccountFK_1.HasValue) ? "" : ", @CustomerBankAccountFK_1 = " + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true))
                + ((!this.CustomerBankAccountFK_2.HasValue) ? "" : ", @CustomerBankAccountFK_2 = " + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true))
                + ((this.InstitutionName_1 == null) ? "" : ", @InstitutionName_1 = " + Utils.valNull(this.InstitutionName_1, false))
                + "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Text filters are skipped only when null, so an empty string is still sent as a
        /// parameter.
        /// </summary>
        public string InstitutionName_1 { get; set; }
        public string NIPCode_1 { get; set; }
    }
}
