/*
 * Maps one row of tbBankAccountBalance: data annotations drive MVC form validation and display,
 * and the Table, Key and ForeignKey attributes drive the Entity Framework mapping. The ToString
 * family turns the fields into query-string-like text, skipping empty optional values. Child
 * loaders build SQL filtered on this row's EntryID and hand it to DTO, and the parent customer
 * bank account is loaded lazily on first access and then cached. Static builders produce EXEC
 * commands for paging and record navigation; they read session values and the procedure name in
 * SysDataSP, which must be assigned before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbBankAccountBalance", Schema = "dbo")]
    public partial class BankAccountBalance
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string account_balance_name { get; set; }
        /// <summary>
        /// EntryID is a non-nullable int, so this value is never null despite its int? type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_account_balance_id => EntryID;

        /// <summary>
        /// The database assigns the identity on insert, so a new object keeps 0 until it is saved
        /// and reloaded.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = @"Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The attribute names the navigation property below, not a column, which ties this key to
        /// CustomerBankAccountCustomerBankAccountFK.
        /// </summary>
        [Display(Name = @"Customer Bank Account")]
        [Required]
        [ForeignKey("CustomerBankAccountCustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerBankAccountFK { get; set; }

        /// <summary>
        /// Unlike the audit dates, this date is non-nullable, so an unset value is
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = @"Trans Date")]
        public DateTime TransDate { get; set; }

        /// <summary>
        /// The 0.00 format always shows two decimals: 1234.5 is displayed as 1234.50, also in edit
        /// mode.
        /// </summary>
        [Display(Name = @"Dr Total Bank Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrTotalBankBalance { get; set; }

        [Display(Name = @"Cr Total Bank Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrTotalBankBalance { get; set; }

        [Display(Name = @"Dr Avail Bank Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailBankBalance { get; set; }

        [MaxLength(400)]
        [Display(Name = @"Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = @"Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the row version on the form as a hidden field, so it survives the post
        /// back.
        /// </summary>
        [HiddenInput]
        [Display(Name = @"Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = @"Sys Ref")]
        public string SysRef { get; set; }

        [Display(Name = @"Cr Avail Bank Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailBankBalance { get; set; }

        [Display(Name = @"Dr System Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrSystemBalance { get; set; }

        [Display(Name = @"Cr System Balance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrSystemBalance { get; set; }


        #region Tool

        public string _ModelName
        {
            get
            {
                return "BankAccountBalance";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbBankAccountBalance";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Unlike the stored-procedure builders below, this query has no IsDeleted filter
                // and no ordering.
                return "SELECT * FROM dbo.tbBankAccountBalance ";
            }
        }


        public override string ToString()
        {
            // Drops every "?" and swaps lower-case "false"/"true" for Off/On; the Replace calls
            // are case-sensitive.
            return this.ToStringUrlParameters().Replace("false", "Off").Replace("true", "On").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Besides the ToString swaps, null entries become empty strings, CR-LF becomes a
            // literal \r\n, and ":00.0000000" is cut, so "12:30:00.0000000" becomes "12:30".
            return this.ToStringUrlParameters(withParents).Replace("false", "Off").Replace("true", "On").Replace(": null", ": \"\"").Replace("?", "").Replace("\r\n", "\\r\\n").Replace(":00.0000000", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // With EntryID 7, CustomerBankAccountFK 3 and withParents false, the text starts
            // "?EntryID=7&CustomerBankAccountFK=3&"; null decimals, empty strings and keys below 1
            // are left out.
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (CustomerBankAccountFK < 1 ? "" : (withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK + "&")) +
                (TransDate.ToString() + "&") +
                (!DrTotalBankBalance.HasValue ? "" : "DrTotalBankBalance=" + DrTotalBankBalance + "&") +
                (!CrTotalBankBalance.HasValue ? "" : "CrTotalBankBalance=" + CrTotalBankBalance + "&") +
                (!DrAvailBankBalance.HasValue ? "" : "DrAvailBankBalance=" + DrAvailBankBalance + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                ("IsDeleted=" + IsDeleted) +
                ("SysRowVersion=" + SysRowVersion + "&") +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                (!CrAvailBankBalance.HasValue ? "" : "CrAvailBankBalance=" + CrAvailBankBalance + "&") +
                (!DrSystemBalance.HasValue ? "" : "DrSystemBalance=" + DrSystemBalance + "&") +
                (!CrSystemBalance.HasValue ? "" : "CrSystemBalance=" + CrSystemBalance + "&") +
                "";
        }

        public string ToStringUrl()
        {
            // Removing every "&" as well as "?" leaves the pairs joined with no separator between
            // them.
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion Tool


        #region DTO



        /// <summary>
        /// sqlFilter must not be null, since Trim is called on it before any check.
        /// </summary>
        public virtual async Task<ICollection<BankAccountBalanceAttachment>> BankAccountBalanceAttachmentBankAccountBalanceFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                // Case-insensitively strips a leading "where", so "WHERE x.Notes is null" becomes
                // " and  x.Notes is null" and is appended straight after the key condition.
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            // The result holds whatever DTO.BankAccountBalanceAttachment returns for this text;
            // with the default empty filter only the key condition applies.
            return await DTO.BankAccountBalanceAttachment("select x.* from tbBankAccountBalanceAttachment x where x.BankAccountBalanceFK = " + this.EntryID + sqlFilter + " ");
        }



        public virtual async Task<ICollection<BankDeposit>> BankDepositBankAccountBalanceFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            // The extra space before the filter is harmless because a non-empty filter already
            // starts with " and ".
            return await DTO.BankDeposit("select x.* from tbBankDeposit x where x.BankAccountBalanceFK = " + this.EntryID + " " + sqlFilter + " ");
        }



        public virtual async Task<ICollection<BankPayment>> BankPaymentBankAccountBalanceFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            return await DTO.BankPayment("select x.* from tbBankPayment x where x.BankAccountBalanceFK = " + this.EntryID + sqlFilter + " ");
        }



        public virtual async Task<ICollection<BankReconciliation>> BankReconciliationBankAccountBalanceFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            return await DTO.BankReconciliation("select x.* from tbBankReconciliation x where x.BankAccountBalanceFK = " + this.EntryID + sqlFilter + " ");
        }



        public virtual async Task<ICollection<BankTransaction>> BankTransactionSenderBankAccountBalanceFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            // The query reads tbSender aliased as x; the recipient loader below differs only in
            // reading tbRecipient.
            return await DTO.BankTransaction("select x.* from tbSender x where x.BankAccountBalanceFK = " + this.EntryID + sqlFilter + " ");
        }



        public virtual async Task<ICollection<BankTransaction>> BankTransactionRecipientBankAccountBalanceFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            return await DTO.BankTransaction("select x.* from tbRecipient x where x.BankAccountBalanceFK = " + this.EntryID + " " + sqlFilter + " ");
        }



        #endregion DTO

        #region Reference

        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("BankAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Keys below 1 mean no parent is set, so no query is issued and null is returned.
                if (this.CustomerBankAccountFK >= 1)
                {
                    // The loaded object is cached in the field; when FirstOrDefault yields null
                    // nothing is cached, so the next access queries again.
                    return _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }



        #endregion Reference


        /// <summary>
        /// Shared by every instance and request, because it is static.
        /// </summary>
        static string _SysDataSP;
        public static string SysDataSP
        {
            // The getter is private, so callers can only assign the procedure name; an unassigned
            // null concatenates as an empty string, leaving the EXEC with no procedure name.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			// The user id is inserted unquoted while the session id goes through
			// SingleQuotesExceptNull; paging numbers use InvariantCulture so the SQL text is
			// culture-neutral.
			return "EXEC " + SysDataSP + " @AppUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@DefaultView = 1"
                + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @AppUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@DefaultView = 1"
                + ", @Search = " + Utils.valNull(search) + ", @WantedEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @AppUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@DefaultView = 1"
                + ", @Search = " + Utils.valNull(search) + ", @LastRow = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @AppUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@DefaultView = 1"
                + ", @Search = " + Utils.valNull(search) + ", @PreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @AppUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@DefaultView = 1"
                + ", @Search = " + Utils.valNull(search) + ", @NextEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

    }
}
