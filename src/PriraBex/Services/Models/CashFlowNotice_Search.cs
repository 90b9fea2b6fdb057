/*
 * Builds the text of a stored-procedure call that searches cash flow notice records from the
 * criteria set on an instance. A caller sets SysDataSP to the procedure name and any of the
 * nullable criteria properties, then calls Search. Search reads the current user's entry ID and
 * session ID from session state and appends one named parameter for each criterion that has a
 * value. The class only produces the command string, and running it is left to the caller.
 * SysDataSP has a private getter and is excluded from MVC model binding, so request data cannot
 * set it and only server code assigns it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace PriraBex.Services.Models
{
    /// <summary>
    /// CashFlowNotice_Search -> CashFlowNotice
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CashFlowNotice_Search
    {
        /// <summary>
        /// Empty by default, so calling Search before SysDataSP is set yields an EXEC with no
        /// procedure name, followed directly by the parameters.
        /// </summary>
        string sysDataSP = "";
        /// <summary> (optional) defines which stored procedure to use - NOT to be changed in frontend!!! </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public CashFlowNotice_Search()
        {
        }


        //SEARCH CRITERIAS

        public string Search()
        {
            // The user and session parameters are always written, with "null" given as the
            // fallback for a missing session value. Each criterion after them is added only when
            // it is set, so an unset one leaves no text and the procedure uses its own default for
            // it. For example, with SysDataSP = "MySearch" and only EntryID_1 = 5, the result is "
            // EXEC MySearch @UserEntryID = <user>, @UserSessionFK = <session>, @EntryID_1 ="
            // followed by whatever Utils.valNull returns for "5". Integer criteria pass true to
            // valNull, while dates go through Utils.ToDateString first and are passed to valNull
            // without that argument.
            string search = " EXEC " + SysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
             + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + (!EntryID_1.HasValue ? "" : ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true))
             + (!CashFlowFK_1.HasValue ? "" : ", @CashFlowFK_1 =" + Utils.valNull(CashFlowFK_1.ToString(), true))
             + (!CashFlowFK_2.HasValue ? "" : ", @CashFlowFK_2 =" + Utils.valNull(CashFlowFK_2.ToString(), true))
             + (!NotifyEmailToPayerDate_1.HasValue ? "" : ", @NotifyEmailToPayerDate_1=" + Utils.valNull(Utils.ToDateString(NotifyEmailToPayerDate_1)))
             + (!NotifyEmailToPayerDate_2.HasValue ? "" : ", @NotifyEmailToPayerDate_2=" + Utils.valNull(Utils.ToDateString(NotifyEmailToPayerDate_2)))
             + (!NotifyEmailToReceiverDate_1.HasValue ? "" : ", @NotifyEmailToReceiverDate_1=" + Utils.valNull(Utils.ToDateString(NotifyEmailToReceiverDate_1)))
             + (!NotifyEmailToReceiverDate_2.HasValue ? "" : ", @NotifyEmailToReceiverDate_2=" + Utils.valNull(Utils.ToDateString(NotifyEmailToReceiverDate_2)))
             + (!NotifySmsToPayerDate_1.HasValue ? "" : ", @NotifySmsToPayerDate_1=" + Utils.valNull(Utils.ToDateString(NotifySmsToPayerDate_1)))
             + (!NotifySmsToPayerDate_2.HasValue ? "" : ", @NotifySmsToPayerDate_2=" + Utils.valNull(Utils.ToDateString(NotifySmsToPayerDate_2)))
             + (!NotifySmsToReceiverDate_1.HasValue ? "" : ", @NotifySmsToReceiverDate_1=" + Utils.valNull(Utils.ToDateString(NotifySmsToReceiverDate_1)))
             + (!NotifySmsToReceiverDate_2.HasValue ? "" : ", @NotifySmsToReceiverDate_2=" + Utils.valNull(Utils.ToDateString(NotifySmsToReceiverDate_2)))
             + (!NotifyAppToPayerDate_1.HasValue ? "" : ", @NotifyAppToPayerDate_1=" + Utils.valNull(Utils.ToDateString(NotifyAppToPayerDate_1)))
             + (!NotifyAppToPayerDate_2.HasValue ? "" : ", @NotifyAppToPayerDate_2=" + Utils.valNull(Utils.ToDateString(NotifyAppToPayerDate_2)))
             + (!NotifyAppToReceiverDate_1.HasValue ? "" : ", @NotifyAppToReceiverDate_1=" + Utils.valNull(Utils.ToDateString(NotifyAppToReceiverDate_1)))
             + (!NotifyAppToReceiverDate_2.HasValue ? "" : ", @NotifyAppToReceiverDate_2=" + Utils.valNull(Utils.ToDateString(NotifyAppToReceiverDate_2)))
             + (!NotifyEmailToBenefDate_1.HasValue ? "" : ", @NotifyEmailToBenefDate_1=" + Utils.valNull(Utils.ToDateString(NotifyEmailToBenefDate_1)))
             + (!NotifyEmailToBenefDate_2.HasValue ? "" : ", @NotifyEmailToBenefDate_2=" + Utils.valNull(Utils.ToDateString(NotifyEmailToBenefDate_2)))
             + (!NotifySmsToBenefDate_1.HasValue ? "" : ", @NotifySmsToBenefDate_1=" + Utils.valNull(Utils.ToDateString(NotifySmsToBenefDate_1)))
             + (!NotifySmsToBenefDate_2.HasValue ? "" : ", @NotifySmsToBenefDate_2=" + Utils.valNull(Utils.ToDateString(NotifySmsToBenefDate_2)))
             + (!NotifyAppToBenefDate_1.HasValue ? "" : ", @NotifyAppToBenefDate_1=" + Utils.valNull(Utils.ToDateString(NotifyAppToBenefDate_1)))
             + (!NotifyAppToBenefDate_2.HasValue ? "" : ", @NotifyAppToBenefDate_2=" + Utils.valNull(Utils.ToDateString(NotifyAppToBenefDate_2)))
             + "";
            // The returned text starts with a space before EXEC, ends after the last set
            // criterion, and has no terminating semicolon.
            return search;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CashFlowFK_1 { get; set; }
        /// <summary>
        /// Criteria come in _1/_2 pairs, and each member is sent as its own parameter. Search gives
        /// the pair no joint meaning, so the stored procedure decides how the two values combine.
        /// </summary>
        public int? CashFlowFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Each date criterion is optional on its own. A pair with only _2 set sends only the _2
        /// parameter.
        /// </summary>
        public System.DateTime? NotifyAppToBenefDate_1 { get; set; }
        public System.DateTime? NotifyAppToBenefDate_2 { get; set; }
        public System.DateTime? NotifyAppToPayerDate_1 { get; set; }
        public System.DateTime? NotifyAppToPayerDate_2 { get; set; }
        public System.DateTime? NotifyAppToReceiverDate_1 { get; set; }
        public System.DateTime? NotifyAppToReceiverDate_2 { get; set; }
        public System.DateTime? NotifyEmailToBenefDate_1 { get; set; }
        public System.DateTime? NotifyEmailToBenefDate_2 { get; set; }
        public System.DateTime? NotifyEmailToPayerDate_1 { get; set; }
        public System.DateTime? NotifyEmailToPayerDate_2 { get; set; }
        public System.DateTime? NotifyEmailToReceiverDate_1 { get; set; }
        public System.DateTime? NotifyEmailToReceiverDate_2 { get; set; }
        public System.DateTime? NotifySmsToBenefDate_1 { get; set; }
        public System.DateTime? NotifySmsToBenefDate_2 { get; set; }
        public System.DateTime? NotifySmsToPayerDate_1 { get; set; }
        public System.DateTime? NotifySmsToPayerDate_2 { get; set; }
        public System.DateTime? NotifySmsToReceiverDate_1 { get; set; }
        public System.DateTime? NotifySmsToReceiverDate_2 { get; set; }
    }

}
