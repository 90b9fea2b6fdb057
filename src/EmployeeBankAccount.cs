/*
 * Maps one row of the employee bank-account table and builds the SQL text the rest of the program
 * sends to the database. Scalar properties hold the columns, and ToStringUrlParameters turns them
 * into a query-string-like text that ToString, ToStringJson and ToStringUrl reshape. The parent
 * properties load the employee, bank name and currency rows on first use and keep them. The child
 * methods fetch invoices and advance payments that point at this account. The static builders
 * produce EXEC statements for the stored procedure named in SysDataSP, so that property must be
 * set before any of them is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    #region EmployeeBankAccount

    [System.ComponentModel.DataAnnotations.Schema.Table("tbEmployeeBankAccount", Schema = "dbo")]
    public partial class EmployeeBankAccount
    {
        /// <summary>
        /// Values below 1 count as unset: ToStringUrlParameters writes an empty EntryID, and the
        /// child lookups still put the raw number into their filter.
        /// </summary>
        public int EntryID { get; set; }
        public int EmployeeFK { get; set; }
        public int BankNameFK { get; set; }
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public string IBAN { get; set; }
        /// <summary>
        /// Nullable, unlike the other two foreign keys, so an unset currency is tested with null
        /// rather than with a value below 1.
        /// </summary>
        public int? CurrencyFK { get; set; }
        public DateTime? DateOpened { get; set; }
        public DateTime? DateClosed { get; set; }
        public string BVN { get; set; }
        public string AccountID { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Caches for the parent navigation properties, filled by their getters on first successful
        /// load.
        /// </summary>
        private Employee _EmployeeEmployeeFK;
        private BankName _BankNameBankNameFK;
        private Currency _CurrencyCurrencyFK;
        private static string _ModelKey = "EmployeeBankAccount";


        public string _ModelName { get { return "EmployeeBankAccount"; } }
        public string _TableName { get { return "tbEmployeeBankAccount"; } }
        public string _SelectSQL
        {
            get
            {
                return @"SELECT [EntryID], [EmployeeFK], [BankNameFK], [AccountName], [AccountNumber], [IBAN], [CurrencyFK], [DateOpened], [DateClosed], [BVN], [AccountID], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbEmployeeBankAccount]";
            }
        }
        public override string ToString()
        {
            // Drops every ampersand, so the fields run together after the leading question mark;
            // for example "EntryID=7&AccountName=X" becomes "EntryID=7AccountName=X".
            return ToStringUrlParameters().Replace("'null'", "null").Replace("'True'", "true").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, unlike ToStringUrlParameters, so parent rows are
            // nested in the output; backslashes are doubled last.
            return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'True'", "true").Replace("'", "\"").Replace(", ", ",").Replace("\\", @"\\");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each foreign key is left out when unset; otherwise withParents chooses between the
            // bare key ("EmployeeFK=3&") and the parent's own parameter text after a prefix name.
            // SysRef gets a trailing ampersand only when it is non-empty.
            return "?" +
              "EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() : "") + "&" +
              (this.EmployeeFK < 1 ? "" : withParents ? "EmployeeEmployeeFK" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + this.EmployeeFK.ToString() + "&") +
              (this.BankNameFK < 1 ? "" : withParents ? "BankNameBankNameFK" + this.BankNameBankNameFK.ToStringUrlParameters(withParents) + "&" : "BankNameFK=" + this.BankNameFK.ToString() + "&") +
              "AccountName=" + ((this.AccountName == null || this.AccountName == string.Empty) ? "" : this.AccountName) + "&" +
              "AccountNumber=" + ((this.AccountNumber == null || this.AccountNumber == string.Empty) ? "" : this.AccountNumber) + "&" +
              "IBAN=" + ((this.IBAN == null || this.IBAN == string.Empty) ? "" : this.IBAN) + "&" +
              (this.CurrencyFK == null ? "" : withParents ? "CurrencyCurrencyFK" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK.ToString() + "&") +
              "DateOpened=" + (this.DateOpened == null ? "" : this.DateOpened.ToString()) + "&" +
              "DateClosed=" + (this.DateClosed == null ? "" : this.DateClosed.ToString()) + "&" +
              "BVN=" + ((this.BVN == null || this.BVN == string.Empty) ? "" : this.BVN) + "&" +
              "AccountID=" + ((this.AccountID == null || this.AccountID == string.Empty) ? "" : this.AccountID) + "&" +
              "Notes=" + ((this.Notes == null || this.Notes == string.Empty) ? "" : this.Notes) + "&" +
              "CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString()) + "&" +
              "CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString()) + "&" +
              "UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString()) + "&" +
              "UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString()) + "&" +
              "IsDeleted=" + this.IsDeleted + "&" +
              "SysRowVersion=" + this.SysRowVersion + "&" +
              "SysRef=" + ((this.SysRef == null || this.SysRef == string.Empty) ? "" : this.SysRef + "&") +
              "";
        }
        public string ToStringUrl()
        {
            // Removes the question mark, ampersands and apostrophes, so the result is the field
            // list with no separators.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'", "");
        }


        public virtual async Task<System.Collections.Generic.ICollection<Invoice>> InvoiceEmployeeRecipientAccountFKs(string sqlFilter = "")
        {
            // sqlFilter is prefixed with no separator, so with the default empty filter the
            // condition is just EmployeeRecipientAccountFK=EntryID, for example
            // EmployeeRecipientAccountFK=12.
            return DTO.Invoice_X(sqlFilter + "EmployeeRecipientAccountFK=" + this.EntryID.ToString());
        }

        public virtual async Task<System.Collections.Generic.ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentEmployeeRecipientAccountFKs(string sqlFilter = "")
        {
            // Same filter joining as the invoice lookup, here applied to advance payments.
            return DTO.InvoiceAdvancePayment_X(sqlFilter + "EmployeeRecipientAccountFK=" + this.EntryID.ToString());
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeBankAccountEmployeeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // A key below 1 returns null without a query. A found row is cached, but a missing
                // row leaves the field null, so each later get queries again.
                return this.EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.EmployeeFK.ToString()).FirstOrDefault());
            }
        }
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeBankAccountBankNameFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BankNameFK")]
        public virtual BankName BankNameBankNameFK
        {
            get
            {
                // Same lazy load and caching rule as the employee parent, keyed by BankNameFK.
                return this.BankNameFK < 1 ? null : _BankNameBankNameFK ?? (_BankNameBankNameFK = DTO.BankName_X("SELECT * FROM tbBankName WHERE EntryID=" + this.BankNameFK.ToString()).FirstOrDefault());
            }
        }
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeBankAccountCurrencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // The null test is on the nullable key itself, so CurrencyFK of 0 still runs a
                // query.
                return this.CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault());
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user and session come from the current session on every call. Page number and
            // size are formatted with the invariant culture so the digits are never localized.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // Passes the id unchanged as @CurrentRowID, while the other row builders put a prefix
            // before it.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ",@CurrentRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // The prefix is joined to the id's digits as text, not added, so id 5 sends
            // @CurrentRowID = -205.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ",@CurrentRowID = -20" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Text concatenation again: id 5 becomes -15, and id 12 becomes -112.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ",@CurrentRowID = -1" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Text concatenation: id 5 becomes 25, and id 12 becomes 212.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ",@CurrentRowID = 2" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// A static value shared by every instance and read by all the EXEC builders; if it is
        /// unset, the command text names no procedure.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
    #endregion
}
