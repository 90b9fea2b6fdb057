/*
 * Maps one row of tbCashFlowNotice: nullable email, SMS and app notice timestamps for payer,
 * receiver and beneficiary, plus audit columns, linked to a CashFlow through CashFlowFK.
 * ToStringUrlParameters is the only serializer, and ToString, ToStringJson and ToStringUrl just
 * rewrite its text with string replacements. The CashFlowCashFlowFK navigation loads its parent on
 * first read and caches it, and ToStringJson reaches it when it embeds the parent. The static ALL
 * and Row* helpers return EXEC command text built from the session's user and session ids, naming
 * the procedure held in sysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PriraBex.Services.Models
{
    [Table("tbCashFlowNotice", Schema = "dbo")]
    public partial class CashFlowNotice
    {
        /// <summary>
        /// Cache for the parent CashFlow, filled by the CashFlowCashFlowFK getter on its first
        /// lookup that finds a row.
        /// </summary>
        private CashFlow _CashFlowCashFlowFK;
        /// <summary>
        /// Static, so every instance and all the static command builders share one procedure name.
        /// </summary>
        private static string sysDataSP = "";

        //Property MODEL INFORMATION
        public string _ModelName { get { return "CashFlowNotice"; } } //MODEL NAME
        public string _TableName { get { return "tbCashFlowNotice"; } } //GET TABLE NAME
        /// <summary>
        /// Reads the view rather than the table and hides soft-deleted rows. The 1=1 and the
        /// trailing space let callers append further ' AND ...' conditions directly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vwCashFlowNotice where 1=1 AND IsDeleted = 0 "; } } //SELECT * FROM TABLE

        public override string ToString()
        {
            // Every '&' is stripped last, so the pairs run together and the leading '?' stays:
            // with EntryID 5, CashFlowFK 0 and null dates the text starts
            // '?EntryID=5NotifyEmailToPayerDate=NotifyEmailToReceiverDate='.
            return ToStringUrlParameters().Replace("= null&", "=&").Replace("=null&", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps the '&' separators and defaults withParents to true. A
            // notice whose CashFlowFK is 1 or more therefore embeds the parent's own parameter
            // string, which reads CashFlowCashFlowFK and may run its query.
            return ToStringUrlParameters(withParents).Replace("= null&", "=&").Replace("=null&", "?").Replace("= null", "=").Replace("? null&", "? 0&").Replace("&quot;null&quot;", "&quot;&quot;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each segment starts with '&'. Set values also end with '&', while null fields end
            // bare as '&Name=', so the next segment's leading '&' separates them. EntryID and
            // CashFlowFK below 1 are left out, IsDeleted and SysRowVersion are always written, and
            // a non-empty SysRef follows a double-quote character. Example: EntryID 5 with no
            // parent gives '?&EntryID=5&&NotifyEmailToPayerDate=&...'.
            var txt = "?" +
                        (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&")
                    + (CashFlowFK < 1 ? "" : withParents ? "&CashFlowCashFlowFK=" + CashFlowCashFlowFK.ToStringUrlParameters(withParents) + "&" : "&CashFlowFK=" + CashFlowFK.ToString() + "&")
                    + (NotifyEmailToPayerDate == null ? "&NotifyEmailToPayerDate=" : "&NotifyEmailToPayerDate=" + NotifyEmailToPayerDate.ToString() + "&")
                    + (NotifyEmailToReceiverDate == null ? "&NotifyEmailToReceiverDate=" : "&NotifyEmailToReceiverDate=" + NotifyEmailToReceiverDate.ToString() + "&")
                    + (NotifySmsToPayerDate == null ? "&NotifySmsToPayerDate=" : "&NotifySmsToPayerDate=" + NotifySmsToPayerDate.ToString() + "&")
                    + (NotifySmsToReceiverDate == null ? "&NotifySmsToReceiverDate=" : "&NotifySmsToReceiverDate=" + NotifySmsToReceiverDate.ToString() + "&")
                    + (NotifyAppToPayerDate == null ? "&NotifyAppToPayerDate=" : "&NotifyAppToPayerDate=" + NotifyAppToPayerDate.ToString() + "&")
                    + (NotifyAppToReceiverDate == null ? "&NotifyAppToReceiverDate=" : "&NotifyAppToReceiverDate=" + NotifyAppToReceiverDate.ToString() + "&")
                    + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "&IsDeleted=" + IsDeleted
                    + "&SysRowVersion=" + SysRowVersion + "&"
                    + (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=\"" + SysRef + "&")
                    + (NotifyEmailToBenefDate == null ? "&NotifyEmailToBenefDate=" : "&NotifyEmailToBenefDate=" + NotifyEmailToBenefDate.ToString() + "&")
                    + (NotifySmsToBenefDate == null ? "&NotifySmsToBenefDate=" : "&NotifySmsToBenefDate=" + NotifySmsToBenefDate.ToString() + "&")
                    + (NotifyAppToBenefDate == null ? "&NotifyAppToBenefDate=" : "&NotifyAppToBenefDate=" + NotifyAppToBenefDate.ToString() + "&")
        + "";
            return txt;
        }
        /// <summary>
        /// Strips both '?' and '&amp;', so unlike ToString the result has no leading question mark.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }

        /// <summary>
        /// Entity Framework attributes pair this navigation with the CashFlowNoticeCashFlowFKs
        /// collection on CashFlow, joined through the CashFlowFK column.
        /// </summary>
        [InverseProperty("CashFlowNoticeCashFlowFKs")]
        [ForeignKey("CashFlowFK")]
        public virtual CashFlow CashFlowCashFlowFK //Property _CashFlowCashFlowFK
        {
            // A key below 1 returns null without a query. Otherwise the first matching row is
            // cached. When no row is found, FirstOrDefault gives null, the cache stays empty and
            // the next read queries again. A cached parent is not compared with a changed
            // CashFlowFK.
            get { return CashFlowFK >= 1 ? (_CashFlowCashFlowFK ?? (_CashFlowCashFlowFK = DTO.CashFlow_X("SELECT * FROM tbCashFlow WHERE EntryID = " + CashFlowFK.ToString()).FirstOrDefault())) : null; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The invariant culture keeps plain digits whatever the thread's culture: pageNo 2 and
            // pageSize 25 append ', @PageNo = 2, @PageSize = 25'.
            return " EXEC " + sysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + ", @Search = " + Utils.valNull(search)
             + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
             + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // The id follows '--', which starts a T-SQL line comment, so it travels inside the
            // command text as a marker rather than as a procedure argument. The other Row*
            // builders differ only in the marker word.
            return " EXEC " + sysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + ", @Search = " + Utils.valNull(search) + " --Showed-firstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + sysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + ", @Search = " + Utils.valNull(search) + " --Showed-lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + sysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + ", @Search = " + Utils.valNull(search) + " --Showed-previousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + sysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + ", @Search = " + Utils.valNull(search) + " --Showed-nextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 count as unset, and ToStringUrlParameters then omits the EntryID pair.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CashFlowFK { get; set; }
        /// <summary>
        /// A null date is serialized as an empty value, as in '&amp;NotifyAppToBenefDate='.
        /// </summary>
        public DateTime? NotifyAppToBenefDate { get; set; }
        public DateTime? NotifyAppToPayerDate { get; set; }
        public DateTime? NotifyAppToReceiverDate { get; set; }
        public DateTime? NotifyEmailToBenefDate { get; set; }
        public DateTime? NotifyEmailToPayerDate { get; set; }
        public DateTime? NotifyEmailToReceiverDate { get; set; }
        public DateTime? NotifySmsToBenefDate { get; set; }
        public DateTime? NotifySmsToPayerDate { get; set; }
        public DateTime? NotifySmsToReceiverDate { get; set; }
    }
}
