/*
 * Builds the text of a stored-procedure call for a search, using a command prefix, the session's
 * user and check values, and whichever filter values the caller has set. Each filter is a nullable
 * pair, so an unset value is simply left out of the call.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomerMandateSignatory_Search
    {
        /// <summary>
        /// Default command prefix, which Search extends with named parameters. The class-level Bind
        /// exclusion stops MVC model binding from filling it from a request.
        /// </summary>
        private string _SysDataSP = "exec [dbo].[_App_CustomerMandateSignatory_Controller]";
        /// <summary>
        /// Only Search can read the prefix, while callers may still replace it.
        /// </summary>
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }

        [Column(TypeName = "int")]
        public int? EntryID_1 { get; set; }
        [Column(TypeName = "int")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// tbCustomerMandate
        /// </summary>
        [Column(TypeName = "int")]
        public int? CustomerMandateFK_1 { get; set; }
        /// <summary>
        /// tbCustomerMandate
        /// </summary>
        [Column(TypeName = "int")]
        public int? CustomerMandateFK_2 { get; set; }
        /// <summary>
        /// tbNoncorporate
        /// </summary>
        [Column(TypeName = "int")]
        public int? NoncorporateFK_1 { get; set; }
        /// <summary>
        /// tbNoncorporate
        /// </summary>
        [Column(TypeName = "int")]
        public int? NoncorporateFK_2 { get; set; }

        /// <summary>
        /// Returns the command text without executing it.
        /// </summary>
        public string Search()
        {
            // Session values always come first. Each non-null filter then adds ", @Name=" and
            // valNull of its text form. For example, EntryID_1 = 5 with everything else null
            // appends only ", @EntryID_1=" plus valNull("5", true).
            return this.SysDataSP + " @sys_op = N'SEARCH', @sys_user_id=" + MyCode
                .Utils.GetSessionValue(Sessions.UserEntryID) + ", @sys_check_string=N'" + MyCode.Utils
                .GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 != null ? ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1 +"", true) : "") +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2 +"", true)) +
                (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1=" + MyCode.Utils.valNull(this.CustomerMandateFK_1 +"", true)) +
                (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2=" + MyCode.Utils.valNull(this.CustomerMandateFK_2 +"", true)) +
                (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + MyCode.Utils.valNull(this.NoncorporateFK_1 +"", true)) +
                (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + MyCode.Utils.valNull(this.NoncorporateFK_2 +"", true)) +
            "";
        }
    }
}
