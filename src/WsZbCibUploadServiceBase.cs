/*
 * Maps a row of dbo.tbWsZbCibUploadService to an entity and builds the text and SQL used to show,
 * load and search such rows. The entity flattens its columns into a "~", "<br>" and "&" marked
 * string, which ToString, ToStringJson and ToStringUrl each clean up in their own way. Parent
 * getters load a related row on first access, keyed by a foreign-key column, and keep it. Child
 * methods query the rows that point back at EntryID. The static methods and the _Search class only
 * compose EXEC text for a stored procedure, prefixed with the current session's user and session
 * id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Collections;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsZbCibUploadService", Schema = "dbo")]
    public partial class WsZbCibUploadService
    {
        #region WsZbCibUploadService properties

        public WsZbCibUploadService()
        {
        }

        public  string _ModelName
        {
            get { return "WsZbCibUploadService"; }
        }

        public  string _TableName
        {
            get { return "tbWsZbCibUploadService"; }
        }

        public  string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbWsZbCibUploadService"; }
        }


        /// <summary>
        /// Turns each "&lt;br&gt;" into "&amp;" and drops "~" and newlines, so entries end up
        /// separated by doubled ampersands: for EntryID 5 and WsZbApiFK 3 the text starts
        /// "&amp;EntryID=5&amp;&amp;WsZbApiFK=3&amp;&amp;" and ends with a single "&amp;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("<br>", "&").Replace("\n", "").Replace("~", "");
        }

        /// <summary>
        /// Parents are nested by default, unlike ToString, and reading them can query the database.
        /// Percent signs are encoded before ampersands, so the "%26" made from "&amp;" is not
        /// re-encoded to "%2526". For example, "&amp;EntryID=5&amp;" becomes "%26EntryID=5%26".
        /// Single quotes are removed, not escaped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<br>", "&").Replace("\n", "").Replace("~", "").Replace("'", "").Replace("%", "%25").Replace("&", "%26");
        }


        /// <summary>
        /// Starts with "~" and adds one "&lt;br&gt;Name=value&amp;" entry for each set column, then
        /// a closing "&lt;br&gt;". Integer keys below 1, nullable values without a value and null
        /// or empty strings are left out. The two bool flags and SysRowVersion are always written,
        /// and a password appears only as "******". With withParents true, each set key is replaced
        /// by its parent's own output between "&lt;br&gt;" markers, which forces that parent's lazy
        /// load. Dates use the current culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  "~" +
                (EntryID < 1 ? "" : "<br>EntryID=" + EntryID + "&") +
                (WsZbApiFK < 1 ? "" :

                    withParents == true ? "<br>WsZbApiWsZbApiFK=" + WsZbApiWsZbApiFK.ToStringUrlParameters(withParents) + "<br>" :
                        "<br>WsZbApiFK=" + WsZbApiFK + "&") +

                (string.IsNullOrEmpty(CompanyCode) ? "" : "<br>CompanyCode=" + CompanyCode + "&") +
                (string.IsNullOrEmpty(UserID) ? "" : "<br>UserID=" + UserID + "&") +
                (string.IsNullOrEmpty(Password) ? "" : "<br>Password=******&") +
                "<br>UseSingleDebitMultipleCredit=" + UseSingleDebitMultipleCredit + "&" +
                (!TotalFailed.HasValue ? "" : "<br>TotalFailed=" + TotalFailed + "&") +
                (!TotalProcessed.HasValue ? "" : "<br>TotalProcessed=" + TotalProcessed + "&") +
                (!TotalRecordReceived.HasValue ? "" : "<br>TotalRecordReceived=" + TotalRecordReceived + "&") +
                (SenderFK < 1 ? "" :

                    withParents == true ? "<br>CustomerBankAccountSenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "<br>" :
                        "<br>SenderFK=" + SenderFK + "&") +

                (!CreatedBy.HasValue ? "" : "<br>CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "" : "<br>CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "" : "<br>UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "" : "<br>UpdatedOn=" + UpdatedOn + "&") +
                "<br>IsDeleted=" + IsDeleted + "&" +
                "<br>SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "<br>SysRef=" + SysRef + "&") +

                (!IcePaymentFK.HasValue ? "" :

                    withParents == true ? "<br>IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "<br>" :
                        "<br>IcePaymentFK=" + IcePaymentFK + "&") +

                (!DateConfirmed.HasValue ? "" : "<br>DateConfirmed=" + DateConfirmed + "&") +

                (!CustomerMandateFK.HasValue ? "" :

                    withParents == true ? "<br>CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "<br>" :
                        "<br>CustomerMandateFK=" + CustomerMandateFK + "&") +

                (!IppFundingAccountFK.HasValue ? "" :

                    withParents == true ? "<br>IppFundingAccountIppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "<br>" :
                        "<br>IppFundingAccountFK=" + IppFundingAccountFK + "&") +

                "<br>";
        }

        /// <summary>
        /// Strips every marker, so entries run together with no separator, for example
        /// "EntryID=5WsZbApiFK=3UseSingleDebitMultipleCredit=False". The result can't be split back
        /// into fields reliably.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("~", "").Replace("<br>", "").Replace("&", "");
        }

        #endregion WsZbCibUploadService properties

        #region WsZbCibUploadService child entities properties

        /// <summary>
        /// Returns approval rows whose WsZbCibUploadServiceFK equals this EntryID. The filter must
        /// pass CRUD.IsFilterCondition or an exception is thrown before any query runs. An empty
        /// filter adds nothing; any other filter is appended with AND. EntryID goes in as a SQL
        /// parameter, while the filter text is spliced in as written.
        /// </summary>
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsZbCibUploadServiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.CustomerMandateApproval(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomerMandateApproval] WHERE WsZbCibUploadServiceFK=@EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Same pattern as the approval lookup, applied to the transaction rows of this upload.
        /// </summary>
        public virtual async Task<ICollection<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTransWsZbCibUploadServiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.WsZbCibUploadServiceTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsZbCibUploadServiceTrans] WHERE WsZbCibUploadServiceFK=@EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        #endregion WsZbCibUploadService child entities properties

        #region WsZbCibUploadService parent properties

        /// <summary>
        /// Holds the loaded parent. It stays null while lookups find no row, so each read then
        /// queries again until a row exists.
        /// </summary>
        private WsZbApi _wsZbApi;
        [ForeignKey("WsZbApiFK")]
        [InverseProperty("WsZbCibUploadServiceWsZbApiFKs")]
        public virtual WsZbApi WsZbApiWsZbApiFK
        {
            get
            {
                // WsZbApiFK is not nullable, so values below 1 (including the default 0) mean no
                // parent, and no query is made.
                if (WsZbApiFK < 1) return null;
                return _wsZbApi ?? (_wsZbApi = DTO.WsZbApi_X("SELECT * FROM tbWsZbApi WHERE EntryID=" + WsZbApiFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for the sender account. It follows the same rule as the other parent caches: it is
        /// filled only when a row is found.
        /// </summary>
        private CustomerBankAccount _senderBankAccount;
        [ForeignKey("SenderFK")]
        [InverseProperty("WsZbCibUploadServiceSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // SenderFK is also a non-nullable int, so 0 or a negative value means no sender.
                if (SenderFK < 1) return null;
                return _senderBankAccount ?? (_senderBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for the linked payment, loaded only when IcePaymentFK has a value.
        /// </summary>
        private IcePayment _icePayment;
        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsZbCibUploadServiceIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // Nullable keys are tested with HasValue, so a stored 0 would still trigger a
                // lookup, unlike SenderFK and WsZbApiFK.
                if (!IcePaymentFK.HasValue) return null;
                return _icePayment ?? (_icePayment = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for the linked mandate, filled on the first successful lookup.
        /// </summary>
        private CustomerMandate _customerMandate;
        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsZbCibUploadServiceCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                if (!CustomerMandateFK.HasValue) return null;
                return _customerMandate ?? (_customerMandate = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache for the linked funding account, filled on the first successful lookup.
        /// </summary>
        private IppFundingAccount _ippFundingAccount;
        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsZbCibUploadServiceIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                if (!IppFundingAccountFK.HasValue) return null;
                return _ippFundingAccount ?? (_ippFundingAccount = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK).FirstOrDefault());
            }
        }
        #endregion WsZbCibUploadService parent properties

        #region WsZbCibUploadService SP value Lists

        /// <summary>
        /// Procedure name shared by every static builder below. Because it is static, a change
        /// through the setter affects all later calls in the process, not one instance.
        /// </summary>
        static string _sysDataSP = "sp_tbWsZbCibUploadService_V2";
        /// <summary>
        /// Outside code can redirect the static builders to another procedure but can't read the
        /// name back.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Produces "EXEC &lt;proc&gt; 'ALL', &lt;user id&gt;, &lt;quoted session id&gt;,
        /// &lt;search&gt;, &lt;page&gt;, &lt;size&gt;". Page numbers are formatted with the
        /// invariant culture, so pageNo 2 and pageSize 25 always render as "2, 25" whatever the
        /// thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + _sysDataSP + " 'ALL', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Each row-navigation builder shares this layout and differs only in its mode word. It has
        /// no paging arguments; the current row id is passed last instead.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return "EXEC " + _sysDataSP + " 'FIRST', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same layout as RowFirst, with mode 'LAST'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        { return "EXEC " + _sysDataSP + " 'LAST', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same layout as RowFirst, with mode 'PREVIOUS'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + _sysDataSP + " 'PREVIOUS', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Same layout as RowFirst, with mode 'NEXT'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        { return "EXEC " + _sysDataSP + " 'NEXT', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion WsZbCibUploadService SP value Lists
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string CompanyCode { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        /// <summary>
        /// Values below 1 are treated as absent: ToStringUrlParameters leaves them out, and the
        /// child queries match on this value.
        /// </summary>
        public int EntryID { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// It is never written out in clear by ToStringUrlParameters; only a masked marker appears
        /// when it is set.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Non-nullable, so "no sender" is expressed as a value below 1 rather than null.
        /// </summary>
        public int SenderFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always included in the string output, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// The three counters are shorts, so they hold at most 32767. They are omitted from the
        /// string output only when null, not when 0.
        /// </summary>
        public short? TotalFailed { get; set; }
        public short? TotalProcessed { get; set; }
        public short? TotalRecordReceived { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool UseSingleDebitMultipleCredit { get; set; }
        public string UserID { get; set; }
        public int WsZbApiFK { get; set; }
        // Columns read by BusinessLogic.WsStanbicAccountStmtDetail-WsZbCibUploadService.cs that no file declared.
        public string AccountNumber { get; set; }
        public decimal? Amount { get; set; }
        public int? BankAccountFK { get; set; }
        public string BeneficiaryEmail { get; set; }
        public string BeneficiaryPhoneNumber { get; set; }
        public string Channel { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerID { get; set; }
        public string DonationCode { get; set; }
        public string MerchantCode { get; set; }
        public string Narration { get; set; }
        public string RecipientAccountName { get; set; }
        public string RecipientAccountNumber { get; set; }
        public string RecipientBankSortCode { get; set; }
        public string RecipientCurrency { get; set; }
        public string ServiceType { get; set; }
        public string TransactionReference { get; set; }
        public string TransactionType { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// The WS-prefixed fields are all strings, including the amounts, balances and the
        /// transaction date, so arithmetic or date comparison on them needs parsing first.
        /// </summary>
        public string WSStatus { get; set; }
        public string WSMessage { get; set; }
        public string WSTransactionRef { get; set; }
        public string WSStatusCode { get; set; }
        public string WSStatusDescription { get; set; }
        public string WSage { get; set; }
        public string WSAmountRequested { get; set; }
        public string WSClosingBalance { get; set; }
        public string WSOpeningBalance { get; set; }
        public string WSTransactionAmount { get; set; }
        public string WSTransactionDate { get; set; }
        public string WSNarration { get; set; }
        public string WSRecepientAccountName { get; set; }
        public string WSRecepientBankCode { get; set; }
        public string WSRecepientCurrency { get; set; }
        public string WSRecepientAccountNumber { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsZbCibUploadService_Search
    {

        /// <summary>
        /// This instance copy of the procedure name is independent of the entity's static one. The
        /// Bind attribute on the class stops MVC model binding from setting it from request data.
        /// </summary>
        private string _sysDataSP = "sp_tbWsZbCibUploadService_V2";

        public WsZbCibUploadService_Search()
        {
        }

        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #region Real To and From Search

        /// <summary>
        /// Builds "EXEC &lt;proc&gt; 'SEARCH', &lt;user id&gt;, &lt;quoted session id&gt;", then
        /// appends one argument for each filter that is set, in fixed declaration order. Each _1/_2
        /// pair acts as a from/to range. Unset filters add nothing, not even a NULL placeholder, so
        /// the number and position of arguments change with the filters given. For example, with
        /// only EntryID_1 = 10 and TotalFailed_2 = 3 set, the text ends with the valNull output for
        /// "10" and then for "3". String filters are skipped only when null, so an empty string is
        /// still passed. Dates go through Utils.ToDateString before valNull.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + @" 'SEARCH',
                " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : @",
                " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : @",
                " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!WsZbApiFK_1.HasValue ? "" : @",
                " + Utils.valNull(WsZbApiFK_1.ToString(), true)) +
                (!WsZbApiFK_2.HasValue ? "" : @",
                " + Utils.valNull(WsZbApiFK_2.ToString(), true)) +
                (CompanyCode_1 == null ? "" : @",
                " + Utils.valNull(CompanyCode_1, false)) +
                (UserID_1 == null ? "" : @",
                " + Utils.valNull(UserID_1, false)) +
                (Password_1 == null ? "" : @",
                " + Utils.valNull(Password_1, false)) +
                (!UseSingleDebitMultipleCredit_1.HasValue ? "" : @",
                " + Utils.valNull(UseSingleDebitMultipleCredit_1.ToString(), true)) +
                (!TotalFailed_1.HasValue ? "" : @",
                " + Utils.valNull(TotalFailed_1.ToString(), true)) +
                (!TotalFailed_2.HasValue ? "" : @",
                " + Utils.valNull(TotalFailed_2.ToString(), true)) +
                (!TotalProcessed_1.HasValue ? "" : @",
                " + Utils.valNull(TotalProcessed_1.ToString(), true)) +
                (!TotalProcessed_2.HasValue ? "" : @",
                " + Utils.valNull(TotalProcessed_2.ToString(), true)) +
                (!TotalRecordReceived_1.HasValue ? "" : @",
                " + Utils.valNull(TotalRecordReceived_1.ToString(), true)) +
                (!TotalRecordReceived_2.HasValue ? "" : @",
                " + Utils.valNull(TotalRecordReceived_2.ToString(), true)) +
                (!SenderFK_1.HasValue ? "" : @",
                " + Utils.valNull(SenderFK_1.ToString(), true)) +
                (!SenderFK_2.HasValue ? "" : @",
                " + Utils.valNull(SenderFK_2.ToString(), true)) +
                (!IcePaymentFK_1.HasValue ? "" : @",
                " + Utils.valNull(IcePaymentFK_1.ToString(), true)) +
                (!IcePaymentFK_2.HasValue ? "" : @",
                " + Utils.valNull(IcePaymentFK_2.ToString(), true)) +
                (!DateConfirmed_1.HasValue ? "" : @",
                " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
                (!DateConfirmed_2.HasValue ? "" : @",
                " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
                (!CustomerMandateFK_1.HasValue ? "" : @",
                " + Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
                (!CustomerMandateFK_2.HasValue ? "" : @",
                " + Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
                (!IppFundingAccountFK_1.HasValue ? "" : @",
                " + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) +
                (!IppFundingAccountFK_2.HasValue ? "" : @",
                " + Utils.valNull(IppFundingAccountFK_2.ToString(), true)) +
            "";
        }

        #endregion Real To and From Search

    }
}
