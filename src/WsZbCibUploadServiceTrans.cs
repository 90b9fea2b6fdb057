/*
 * Represents one row of tbWsZbCibUploadServiceTrans, which holds amount, beneficiary, debit,
 * due-date and response columns, and renders it as text in several forms. ToStringUrlParameters is
 * the single builder, and ToString, ToStringJson and ToStringUrl each post-process its output with
 * string replacements. Two navigation properties load the parent upload record and the beneficiary
 * bank account on first read and cache them; ToStringJson reaches them through those properties.
 * The static methods build EXEC statements for the stored procedure named by the shared SysDataSP,
 * passing the current session's user and session IDs, a search value and a paging or
 * row-navigation mode.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;


namespace ErpWeb.Services.Models
{
    [Table("tbWsZbCibUploadServiceTrans", Schema = "dbo")]
    public partial class WsZbCibUploadServiceTrans
    {
        /// <summary>
        /// The sql stored procedure name, related to sysdata only
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.uspSysData";

        public string _ModelName { get => "WsZbCibUploadServiceTrans"; }
        public string _TableName { get => "tbWsZbCibUploadServiceTrans"; }

        public string _SelectSQL { get => $"SELECT * FROM dbo.fnWsZbCibUploadServiceTrans(@UserEntryID, @SessionID)"; }

        /// <summary>
        /// Joins all fields with no separator: null markers become empty and every &amp; is
        /// dropped. With EntryID 0 the first segment goes from EntryID=undefined&amp; to EntryID=,
        /// and an empty BeneficiaryName gives BeneficiaryName=.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("=null&", "=&").Replace("=undefined", "=").Replace("&", ""); }

        /// <summary>
        /// Defaults to withParents true, so each foreign key of at least 1 is replaced by the
        /// parent's own ToStringUrlParameters text followed by &amp;amp;, which the replace turns
        /// back into &amp;. The apostrophe and quote entities are decoded too. Reading the parents
        /// here can trigger their database lookups.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=null&", "=&").Replace("=undefined", "=").Replace("&amp;", "&").Replace("&#39;", "'").Replace("&quot;", "\""); }

        /// <summary>
        /// Emits name=value&amp; for every column in a fixed order and ends with &amp;&amp;. Empty
        /// strings, a zero Amount and unset nullable values become null, and an EntryID below 1
        /// becomes undefined. A foreign key below 1 drops its whole segment. Payment_Due_Date,
        /// IsDeleted and SysRowVersion are always written with their plain ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 7, WsZbCibUploadServiceFK 0 and Amount 12 start the text as
            // EntryID=7&Amount=12&, with no WsZbCibUploadServiceFK segment at all.
            return "" +
                "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "undefined&") +
                (WsZbCibUploadServiceFK < 1 ? "" : withParents ? "WsZbCibUploadServiceFK=" + WsZbCibUploadServiceWsZbCibUploadServiceFK.ToStringUrlParameters(withParents: withParents) + "&amp;" : "WsZbCibUploadServiceFK=" + WsZbCibUploadServiceFK.ToString() + "&") +
                "Amount=" + (Amount == 0 ? "null&" : Amount.ToString() + "&") +
                "BeneficiaryAccount=" + (string.IsNullOrEmpty(BeneficiaryAccount) ? "null&" : BeneficiaryAccount + "&") +
                "BeneficiaryBankCode=" + (string.IsNullOrEmpty(BeneficiaryBankCode) ? "null&" : BeneficiaryBankCode + "&") +
                "BeneficiaryName=" + (string.IsNullOrEmpty(BeneficiaryName) ? "null&" : BeneficiaryName + "&") +
                "DebitAccount=" + (string.IsNullOrEmpty(DebitAccount) ? "null&" : DebitAccount + "&") +
                "DebitCurrency=" + (string.IsNullOrEmpty(DebitCurrency) ? "null&" : DebitCurrency + "&") +
                "Payment_Due_Date=" + Payment_Due_Date.ToString() + "&" +
                "TransactionRef=" + (string.IsNullOrEmpty(TransactionRef) ? "null&" : TransactionRef + "&") +
                "ResponseCode=" + (string.IsNullOrEmpty(ResponseCode) ? "null&" : ResponseCode + "&") +
                "ResponseDescription=" + (string.IsNullOrEmpty(ResponseDescription) ? "null&" : ResponseDescription + "&") +
                (BeneficiaryFK < 1 ? "" : withParents ? "BeneficiaryFK=" + CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents: withParents) + "&amp;" : "BeneficiaryFK=" + BeneficiaryFK.ToString() + "&") +
                "CreatedBy=" + (!CreatedBy.HasValue ? "null&" : CreatedBy.ToString() + "&") +
                "CreatedOn=" + (!CreatedOn.HasValue ? "null&" : CreatedOn.ToString() + "&") +
                "UpdatedBy=" + (!UpdatedBy.HasValue ? "null&" : UpdatedBy.ToString() + "&") +
                "UpdatedOn=" + (!UpdatedOn.HasValue ? "null&" : UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null&" : SysRef + "&") +
                "&&";
        }

        /// <summary>
        /// Strips the EntryID= prefix, then each &amp;&amp; pair, then every remaining &amp;, so
        /// the key leads the text. EntryID 7 gives 7Amount=... and EntryID 0 gives
        /// undefinedAmount=... . Null markers stay as the word null, because no =null replacement
        /// runs here.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("EntryID=", "").Replace("&&", "").Replace("&", ""); }

        /// <summary>
        /// Parent
        /// Navigation property from <see cref="WsZbCibUploadServiceTrans"/> to <see cref="WsZbCibUploadService"/>
        /// </summary>
        [ForeignKey("WsZbCibUploadServiceFK")]
        [InverseProperty("WsZbCibUploadServiceTransWsZbCibUploadServiceFKs")]
        public virtual WsZbCibUploadService WsZbCibUploadServiceWsZbCibUploadServiceFK
        {
            get
            {
                // A key below 1 always yields null without a query. Otherwise the first row from
                // the DTO helper is stored in the backing field and reused. If the lookup finds
                // nothing, the field stays null and the next read queries again.
                return WsZbCibUploadServiceFK < 1 ? null : wsZbCibUploadServiceWsZbCibUploadServiceFK ?? (wsZbCibUploadServiceWsZbCibUploadServiceFK = DTO.WsZbCibUploadService_X("SELECT * FROM tbWsZbCibUploadService WHERE EntryID=" + WsZbCibUploadServiceFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Filled only by the getter above and never cleared, so later reads keep returning the
        /// first parent loaded.
        /// </summary>
        private WsZbCibUploadService wsZbCibUploadServiceWsZbCibUploadServiceFK;

        /// <summary>
        /// Parent
        /// Navigation property from <see cref="WsZbCibUploadServiceTrans"/> to <see cref="CustomerBankAccount"/>
        /// </summary>
        [ForeignKey("BeneficiaryFK")]
        [InverseProperty("WsZbCibUploadServiceTransBeneficiaryFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK
        {
            get
            {
                // Same lazy, cached lookup as the upload-service parent, keyed on BeneficiaryFK
                // and reading tbCustomerBankAccount.
                return BeneficiaryFK < 1 ? null : customerBankAccountBeneficiaryFK ?? (customerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + BeneficiaryFK.ToString()).FirstOrDefault());
            }
        }
        private CustomerBankAccount customerBankAccountBeneficiaryFK;

        /// <summary>
        /// Based on inputs returns all items until a limit for each table arranged by sortExpression and rowFilter so we can have insights into it
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in order: model name, session user ID, session ID, search as returned
            // by Utils.valNull, then page number and page size formatted in invariant culture,
            // each quoted. Page 2 of size 25 ends the statement with ,'2','25'. The Row methods
            // below reuse this shape, with the mode word in the page slot and the id in the size
            // slot.
            return "EXEC " + SysDataSP + " 'WsZbCibUploadServiceTrans','"
                + Utils.GetSessionValue(Sessions.UserEntryID) + "','"
                + Utils.GetSessionValue(Sessions.SessionID) + "',"
                + Utils.valNull(search) + ",'"
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "','"
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Fetches the first item
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 'WsZbCibUploadServiceTrans','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'ROW_FIRST','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }

        /// <summary>
        /// Fetches the last item
        /// </summary>
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 'WsZbCibUploadServiceTrans','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'ROW_LAST','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }

        /// <summary>
        /// Fetches the previous item
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 'WsZbCibUploadServiceTrans','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'ROW_PREVIOUS','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }

        /// <summary>
        /// Fetches the next item
        /// </summary>
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 'WsZbCibUploadServiceTrans','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'ROW_NEXT','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public string BeneficiaryAccount { get; set; }
        public string BeneficiaryBankCode { get; set; }
        /// <summary>
        /// Below 1 means no beneficiary: CustomerBankAccountBeneficiaryFK returns null and the text
        /// forms omit this field.
        /// </summary>
        public int BeneficiaryFK { get; set; }
        public string BeneficiaryName { get; set; }
        /// <summary>
        /// Nullable audit values like this one are written as null when unset, then emptied by
        /// ToString and ToStringJson.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DebitAccount { get; set; }
        public string DebitCurrency { get; set; }
        /// <summary>
        /// Values below 1 are treated as unset and written as undefined, which ToString and
        /// ToStringJson turn into an empty value.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Not nullable, so it is always written, even when left at DateTime.MinValue.
        /// </summary>
        public DateTime Payment_Due_Date { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written as a number; no null or zero check applies.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TransactionRef { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Below 1 means no parent: the navigation property returns null and the text forms omit
        /// this field entirely.
        /// </summary>
        public int WsZbCibUploadServiceFK { get; set; }
    }
}
