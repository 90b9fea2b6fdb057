/*
 * Builds a T-SQL exec command string for a stored procedure, passing the session user and session
 * IDs and adding a named parameter for each filter property that has a value. MVC model binding
 * fills the filter properties but excludes SysDataSP, so the procedure name comes only from code.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ApplicantCounselLegalFees_Search
    {

        public ApplicantCounselLegalFees_Search() { }

        public int? EntryID_1 { get; set; }
        public int? ApplicantCounselFK_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public string Notes_1 { get; set; }

        public int? EntryID_2 { get; set; }
        public int? ApplicantCounselFK_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public string Notes_2 { get; set; }

        private string sysDataSP = "sp_ApplicantCounselLegalFees";
        /// <summary>
        /// The getter is private, so only Search reads the name, while the public setter lets
        /// calling code choose another procedure.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public string Search()
        {
            // A null property adds nothing, so the procedure receives only the filters that were
            // supplied. For example, with only EntryID_2 = 7 the string ends with ", @EntryID_2="
            // and then valNull's output for "7".
            return
                "exec "+ SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + (EntryID_1 == null ? "" : (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isNumeric: true)))
                + (EntryID_2 == null ? "" : (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isNumeric: true)))
                + (ApplicantCounselFK_1 == null ? "" : (", @ApplicantCounselFK_1=" + Utils.valNull(ApplicantCounselFK_1.ToString(), isNumeric: true)))
                + (ApplicantCounselFK_2 == null ? "" : (", @ApplicantCounselFK_2=" + Utils.valNull(ApplicantCounselFK_2.ToString(), isNumeric: true)))
                + (BillDetailsFK_1 == null ? "" : (", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), isNumeric: true)))
                + (BillDetailsFK_2 == null ? "" : (", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), isNumeric: true)))
                + (Notes_1 == null ? "" : (", @Notes_1=" + Utils.valNull(Notes_1, isNumeric: false)))

            ;
        }
    }

}
