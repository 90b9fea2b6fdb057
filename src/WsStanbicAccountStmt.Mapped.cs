/*
 * Maps one row of the statement header table for Entity Framework, and describes its fields for
 * MVC editing, display and validation through data annotations. Parent records load lazily: the
 * first read of a parent property runs a SQL query through DTO and keeps the row in a private
 * field. Child detail rows are queried again on each call, with an optional extra condition.
 * ToStringUrlParameters builds a text of name=value pairs, which ToString, ToStringJson and
 * ToStringUrl rework with string replacements. The static methods only build stored-procedure
 * command text for paging and for first, last, previous and next navigation. They join the shared
 * procedure prefix with the session's user and session ids.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbWsStanbicAccountStmt", Schema = "dbo")]
    public partial class WsStanbicAccountStmt
    {
        /// <summary>
        /// The empty constructor leaves every property at its default, so the required dates start
        /// at DateTime.MinValue, the flags at false and the keys at 0 until they are set.
        /// </summary>
        public WsStanbicAccountStmt()
        {
        }

        /// <summary>
        /// The database fills in this identity value on insert. Until then it is 0, and
        /// ToStringUrlParameters leaves it out while it is below 1.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID {get; set;}

        /// <summary>
        /// Any value below 1 counts as no parent: the navigation property returns null without
        /// querying, and the parameter text skips the key.
        /// </summary>
        [Required]
        [Display (Name = "Ws Stanbic Api")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WsStanbicApiWsStanbicApiFK")]
        public int WsStanbicApiFK {get; set;}

        /// <summary>
        /// The ForeignKey attribute on the navigation property, not this one, links the two. Values
        /// below 1 count as no parent here too.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display (Name = "Customer Bank Account")]
        public int CustomerBankAccountFK {get; set;}

        [MaxLength(50)]
        [Display (Name = "Module Tran Reference Id")]
        public string ModuleTranReferenceId {get; set;}

        [Display (Name = "Account Number")]
        [MaxLength(50)]
        [Required]
        public string AccountNumber {get; set;}

        /// <summary>
        /// This field is non-nullable, so it always holds a value and is always written into the
        /// parameter text, even when never set.
        /// </summary>
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display (Name = "Statement Start Date")]
        [DataType(DataType.Date)]
        public DateTime StatementStartDate {get; set;}

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display (Name = "Statement End Date")]
        [Required]
        [DataType(DataType.Date)]
        public DateTime StatementEndDate {get; set;}

        /// <summary>
        /// As a non-nullable bool it always has a value, so Required never fails here, and the flag
        /// is always written to the parameter text as True or False.
        /// </summary>
        [Required]
        [Display (Name = "Transaction List Ascending?")]
        public bool IsTransactionListAscending {get; set;}

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display (Name = "Request Date")]
        [Required]
        public DateTime RequestDate {get; set;}

        [Display (Name = "Response Code")]
        [MaxLength(10)]
        public string ResponseCode {get; set;}

        [Display (Name = "Response Status")]
        [MaxLength(50)]
        public string ResponseStatus {get; set;}

        [Display (Name = "Response Description")]
        [MaxLength(150)]
        public string ResponseDescription {get; set;}

        [MaxLength(20)]
        [Display (Name = "Sink Transaction Ref")]
        public string SinkTransactionRef {get; set;}

        [MaxLength(150)]
        [Display (Name = "Account Name")]
        public string AccountName {get; set;}

        [Display (Name = "Account Currency")]
        [MaxLength(20)]
        public string AccountCurrency {get; set;}

        [Display (Name = "Branch ID")]
        [MaxLength(10)]
        public string BranchID {get; set;}

        [Display (Name = "Branch Name")]
        [MaxLength(150)]
        public string BranchName {get; set;}

        /// <summary>
        /// Unlike the request dates this one is nullable, and it is left out of the parameter text
        /// when it has no value.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display (Name = "Statement Datime")]
        [DataType(DataType.Date)]
        public DateTime? StatementDatime {get; set;}

        /// <summary>
        /// Views show 1234.5 as 1234.50 through the two-decimal format. The parameter text uses the
        /// decimal's own ToString instead, so the same value is written there as 1234.5.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display (Name = "Dr Opening Balance")]
        [DataType(DataType.Currency)]
        public decimal? DrOpeningBalance {get; set;}

        [Display (Name = "Sum Debit Entries")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? SumDebitEntries {get; set;}

        [Display (Name = "Sum Credit Entries")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? SumCreditEntries {get; set;}

        [Display (Name = "Sum Lien Entries")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? SumLienEntries {get; set;}

        [Display (Name = "Sum Uncleared Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? SumUnclearedBalance {get; set;}

        [Display (Name = "Dr Available Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance {get; set;}

        [MaxLength(5)]
        [Display (Name = "Account Status")]
        public string AccountStatus {get; set;}

        [Display (Name = "Currency Code")]
        [MaxLength(20)]
        public string CurrencyCode {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display (Name = "Created By")]
        public int? CreatedBy {get; set;}

        [Display (Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn {get; set;}

        [Display (Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {get; set;}

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display (Name = "Updated On")]
        public DateTime? UpdatedOn {get; set;}

        [Display (Name = "Deleted?")]
        [Required]
        public bool IsDeleted {get; set;}

        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field, so the value
        /// travels with a posted form. It is always included in the parameter text.
        /// </summary>
        [Display (Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion {get; set;}

        [MaxLength(150)]
        [Display (Name = "Sys Ref")]
        public string SysRef {get; set;}

        [Display (Name = "Cr Opening Balance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? CrOpeningBalance {get; set;}

        [Display (Name = "Cr Available Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance {get; set;}

        [Display (Name = "Dr Closing Balance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? DrClosingBalance {get; set;}

        [Display (Name = "Cr Closing Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrClosingBalance {get; set;}

        /// <summary>
        /// These fixed strings are the same for every instance and do not depend on any property.
        /// </summary>
        public string _ModelName
        {
            get { return "WsStanbicAccountStmt"; }
        }

        public string _TableName
        {
            get { return "tbWsStanbicAccountStmt"; }
        }

        /// <summary>
        /// The query text has no WHERE clause, so it covers every row of the table. Nothing in this
        /// class runs it.
        /// </summary>
        public string _SelectSQL
        {
            get { return "select * from [tbWsStanbicAccountStmt]"; }
        }

        /// <summary>
        /// Uses the parameter text without parent records. The last Replace removes every '&amp;',
        /// so pairs follow one another with no separator. For example, EntryID 5 with both keys 0
        /// and every optional field empty gives "?EntryID=5StatementStartDate=...".
        /// </summary>
        public override string ToString()
        {
        return ToStringUrlParameters().Replace("?&", "?").Replace("&&", "&").Replace("&", "");
        }

        /// <summary>
        /// Parents are included by default, so reading the parent properties may query the
        /// database, and each parent's own text sits between '$' markers. The extra replacements
        /// turn '":' into '"=', '}"' into '"x' and '",' into '"y' wherever those sequences occur,
        /// in values or in parent text. The '&amp;' separators are kept, with '&amp;&amp;'
        /// collapsed to one.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
        return ToStringUrlParameters(withParents).Replace("?&", "?").Replace("&&", "&").Replace("\":", "\"=").Replace("}\"", "\"x").Replace("\",", "\"y");
        }

        /// <summary>
        /// Builds "?" followed by name=value&amp; for each field that is set. Strings are skipped
        /// when null or empty, nullables when they have no value, and the id and keys when below 1.
        /// The three required dates, the ascending flag, IsDeleted and SysRowVersion are always
        /// written. Values are joined with their default ToString, so dates and decimals follow the
        /// current culture. The closing extra '&amp;' makes the text end in '&amp;&amp;'. With
        /// withParents true, a key of 1 or more is replaced by the parent's own text between '$'
        /// markers.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
        return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                + (WsStanbicApiFK < 1 ? "" : withParents ? "$ws_stanbic_api_FK=" + WsStanbicApiWsStanbicApiFK.ToStringUrlParameters(withParents) + "$&" : "WsStanbicApiFK=" + WsStanbicApiFK + "&")
                + (CustomerBankAccountFK < 1 ? "" : withParents ? "$customer_bank_account_FK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "$&" : "CustomerBankAccountFK=" + CustomerBankAccountFK + "&")
                + (string.IsNullOrEmpty(ModuleTranReferenceId) ? "" : "ModuleTranReferenceId=" + ModuleTranReferenceId + "&")
                + (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")
                + "StatementStartDate=" + StatementStartDate + "&"
                + "StatementEndDate=" + StatementEndDate + "&"
                + "IsTransactionListAscending=" + IsTransactionListAscending + "&"
                + "RequestDate=" + RequestDate + "&"
                + (string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&")
                + (string.IsNullOrEmpty(ResponseStatus) ? "" : "ResponseStatus=" + ResponseStatus + "&")
                + (string.IsNullOrEmpty(ResponseDescription) ? "" : "ResponseDescription=" + ResponseDescription + "&")
                + (string.IsNullOrEmpty(SinkTransactionRef) ? "" : "SinkTransactionRef=" + SinkTransactionRef + "&")
                + (string.IsNullOrEmpty(AccountName) ? "" : "AccountName=" + AccountName + "&")
                + (string.IsNullOrEmpty(AccountCurrency) ? "" : "AccountCurrency=" + AccountCurrency + "&")
                + (string.IsNullOrEmpty(BranchID) ? "" : "BranchID=" + BranchID + "&")
                + (string.IsNullOrEmpty(BranchName) ? "" : "BranchName=" + BranchName + "&")
                + (!StatementDatime.HasValue ? "" : "StatementDatime=" + StatementDatime + "&")
                + (!DrOpeningBalance.HasValue ? "" : "DrOpeningBalance=" + DrOpeningBalance + "&")
                + (!SumDebitEntries.HasValue ? "" : "SumDebitEntries=" + SumDebitEntries + "&")
                + (!SumCreditEntries.HasValue ? "" : "SumCreditEntries=" + SumCreditEntries + "&")
                + (!SumLienEntries.HasValue ? "" : "SumLienEntries=" + SumLienEntries + "&")
                + (!SumUnclearedBalance.HasValue ? "" : "SumUnclearedBalance=" + SumUnclearedBalance + "&")
                + (!DrAvailableBalance.HasValue ? "" : "DrAvailableBalance=" + DrAvailableBalance + "&")
                + (string.IsNullOrEmpty(AccountStatus) ? "" : "AccountStatus=" + AccountStatus + "&")
                + (string.IsNullOrEmpty(CurrencyCode) ? "" : "CurrencyCode=" + CurrencyCode + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + (!CrOpeningBalance.HasValue ? "" : "CrOpeningBalance=" + CrOpeningBalance + "&")
                + (!CrAvailableBalance.HasValue ? "" : "CrAvailableBalance=" + CrAvailableBalance + "&")
                + (!DrClosingBalance.HasValue ? "" : "DrClosingBalance=" + DrClosingBalance + "&")
                + (!CrClosingBalance.HasValue ? "" : "CrClosingBalance=" + CrClosingBalance + "&")
                + "&";
        }

        /// <summary>
        /// Strips every '?' and '&amp;' from the parameter text without parents, including any
        /// inside values. The pairs run together as in ToString, but without the leading '?'.
        /// </summary>
        public string ToStringUrl()
        {
        return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
        }

        /// <summary>
        /// Returns null without a query when the key is below 1. Otherwise the first read runs a
        /// select by entryid through DTO and keeps the first row in the backing field. Later reads
        /// return that object, even if the key has since changed. A null result is not kept, so a
        /// missing row is queried again on every read.
        /// </summary>
        [ForeignKey("WsStanbicApiFK")]
        [InverseProperty("WsStanbicAccountStmtWsStanbicApiFKs")]
        public virtual WsStanbicApi WsStanbicApiWsStanbicApiFK
        {
            get
            {
                return WsStanbicApiFK < 1 ? null : wsStanbicApi ?? (wsStanbicApi = DTO.WsStanbicApi_X("SELECT * FROM tbWsStanbicApi WHERE entryid = " + WsStanbicApiFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// This per-instance cache for the parent record is written only by the getter above.
        /// </summary>
        private WsStanbicApi wsStanbicApi;

        /// <summary>
        /// Uses the same lazy, cached lookup as the property above, against the customer bank
        /// account table by CustomerBankAccountFK.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsStanbicAccountStmtCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                return CustomerBankAccountFK < 1 ? null : customerBankAccount ?? (customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE entryid = " + CustomerBankAccountFK).FirstOrDefault());
            }
        }
        private CustomerBankAccount customerBankAccount;

        /// <summary>
        /// Queries the child detail rows for this record's EntryID on every call, with no caching,
        /// ordered by EntryId. The filter must pass CRUD.IsFilterCondition, or a plain Exception
        /// with the message "Invalid filter" is thrown before any query. A non-blank filter not
        /// already starting with "and" in any letter case gets "and " in front, so "DebitAmount
        /// &gt; 0" becomes "and DebitAmount &gt; 0". A blank filter returns every detail row of the
        /// record.
        /// </summary>
        public virtual async Task<ICollection<WsStanbicAccountStmtDetail>> WsStanbicAccountStmtDetailWsStanbicAccountStmtFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")){sqlFilter = "and " + sqlFilter;}return await DTO.WsStanbicAccountStmtDetail("SELECT * FROM tbWsStanbicAccountStmtDetail WHERE WsStanbicAccountStmtFK = " + this.EntryID + sqlFilter + " order by EntryId");
        }

        /// <summary>
        /// The prefix is static, so one value is shared by every instance and every request in the
        /// process, and assigning SysDataSP changes it for all later command text. The getter is
        /// private, so only this class reads it.
        /// </summary>
        static string sysDataSP = @"dbo. SysData_11";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Returns command text only; nothing runs here. The user and session ids come from the
        /// session, with "-1" passed as the fallback, and are wrapped in quotes. The search goes in
        /// as valNull returns it. Page numbers use the invariant culture, so pageNo 2 and pageSize
        /// 25 end the text with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return string.Format("{5}WsStanbicAccountStmtAll '{0}', '{1}', {2}, {3}, {4}" ,Utils.GetSessionValue(Sessions.UserEntryID, "-1"), Utils.GetSessionValue(Sessions.SessionID, "-1"), Utils.valNull(search), pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture), SysDataSP) ;
        }

        /// <summary>
        /// The argument order differs from ALL: the prefix comes first, and the search comes before
        /// the id. The three methods below share this shape and differ only in the procedure name
        /// suffix.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
             return string.Format("{0}WsStanbicAccountStmtTopOne '{1}', '{2}', {3}, {4}",SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "-1"), Utils.GetSessionValue(Sessions.SessionID, "-1"), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowLast(int id, string search = "")
        {
             return string.Format("{0}WsStanbicAccountStmtLastOne '{1}', '{2}', {3}, {4}",SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "-1"), Utils.GetSessionValue(Sessions.SessionID, "-1"), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowPrevious(int id, string search = "")
        {
             return string.Format("{0}WsStanbicAccountStmtTopPrevious '{1}', '{2}', {3}, {4}",SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "-1"), Utils.GetSessionValue(Sessions.SessionID, "-1"), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowNext(int id, string search = "")
        {
             return string.Format("{0}WsStanbicAccountStmtTopNext '{1}', '{2}', {3}, {4}",SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "-1"), Utils.GetSessionValue(Sessions.SessionID, "-1"), Utils.valNull(search), id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
