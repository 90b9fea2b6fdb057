/*
 * Maps one row of dbo.tbWsBankAccountBalance, a bank account balance record with debit and credit
 * ledger and available balances, currency, balance date and audit fields. Its data annotations
 * drive validation, display formatting and key and foreign key mapping. ToStringUrlParameters is
 * the core serializer, and ToString, ToStringJson and ToStringUrl each rewrite its output by plain
 * string replacement. Two navigation properties load their parent rows through DTO query calls on
 * first read and cache them in private fields. The static methods only build EXEC text for the
 * stored procedure held in SysDataSP, adding session values, a search value and either paging or
 * row navigation parameters.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbWsBankAccountBalance", Schema = "dbo")]
    public partial class WsBankAccountBalance
    {
        #region Properties
        
        /// <summary>
        /// The database assigns this identity value, so a new, unsaved entity keeps the default 0,
        /// and ToStringUrlParameters leaves it out because it is below 1.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Holds the key read by WsBankApiWsBankApiFK; a value below 1 makes that property return
        /// null without querying.
        /// </summary>
        [Required]
        [DisplayAttribute(Name = "Ws Bank Api")]
        [ForeignKey("WsBankApiWsBankApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int WsBankApiFK { get; set; }

        [Required]
        [DisplayAttribute(Name = "Batch Id")]
        [MaxLength(50)]
        public string BatchId { get; set; }

        
        [Display(Name = "Customer Id")]
        [Required]
        [MaxLength(50)]
        public string CustomerId { get; set; }

        [Required]
        [Display(Name = "Username")]
        [MaxLength(50)]
        public string Username { get; set; }

        
        /// <summary>
        /// ToStringUrlParameters never writes this value: a non-empty password comes out as the
        /// fixed mask "******", and an empty one is left out.
        /// </summary>
        [Display(Name = "Password")]
        [DataTypeAttribute(DataType.Password)]
        [MaxLength(50)]
        public string Password { get; set; }

        [Required]
        [Display(Name = "Account Number")]
        [MaxLength(50)]
        public string AccountNumber { get; set; }

        
        [DataTypeAttribute(DataType.MultilineText)]
        [Display(Name = "Hash")]
        [MaxLength(250)]
        public string Hash { get; set; }

        
        [Display(Name = "Responsecode")]
        [MaxLength(10)]
        public string Responsecode { get; set; }

        [MaxLength(250)]
        [Display(Name = "Responsedesc")]
        [DataTypeAttribute(DataType.MultilineText)]
        public string Responsedesc { get; set; }

        /// <summary>
        /// Holds the key read by CustomerBankAccountSenderFK; as with WsBankApiFK, a value below 1
        /// means no parent is loaded.
        /// </summary>
        [Required]
        [Display(Name = "Sender")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int SenderFK { get; set; }

        
        /// <summary>
        /// The four balances are nullable and are left out of ToStringUrlParameters when null; the
        /// "{0:0.00}" format shows two decimals, so 1234.5 displays as 1234.50.
        /// </summary>
        [DataTypeAttribute(DataType.Currency)]
        [Display(Name = "Dr Ledger Bal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrLedgerBal { get; set; }

        [DataTypeAttribute(DataType.Currency)]
        [Display(Name = "Cr Ledger Bal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrLedgerBal { get; set; }

        
        [Display(Name = "Dr Avail Bal")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailBal { get; set; }

        
        [Display(Name = "Cr Avail Bal")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Currency)]
        public decimal? CrAvailBal { get; set; }

        
        [Display(Name = "Ccy")]
        [MaxLength(10)]
        public string Ccy { get; set; }

        /// <summary>
        /// Being a non-nullable DateTime, BalDate is always written by ToStringUrlParameters, even
        /// when it still holds DateTime.MinValue.
        /// </summary>
        [Required]
        [Display(Name = "Bal Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        public DateTime BalDate { get; set; }

        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        
        [Display(Name = "Updated On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this as a hidden form field; like IsDeleted, it is always written by
        /// ToStringUrlParameters.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion

        /// <summary>
        /// Caches for the two navigation properties. Once one is filled it is returned as is, so
        /// changing the matching key afterwards does not reload it.
        /// </summary>
        private WsBankApi _wsBankApiWsBankApiFK;
        private CustomerBankAccount _customerBankAccountSenderFK;

        public string _ModelName { get { return "WsBankAccountBalance";}}
        public string _TableName { get { return "tbWsBankAccountBalance";}}
        /// <summary>
        /// For this class the result is "SELECT * FROM [tbWsBankAccountBalance]".
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [" + _TableName +"]";}}

        /// <summary>
        /// Works on the output without parents, so "?EntryID=5&amp;BatchId=B1&amp;" becomes
        /// "EntryID: 5, BatchId: B1, ", including the trailing separator. Any "?", "&amp;" or "="
        /// inside a value is rewritten as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("=", ": ");
        }

        /// <summary>
        /// The order of replacements matters: existing single quotes are escaped to \' before
        /// double quotes become single quotes, so the new quotes are not escaped. A "|||" marker
        /// then becomes \". Because withParents defaults to true, parent rows appear nested in
        /// braces.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("=", ": ")
                .Replace("'", "\\'")
                .Replace("\"", "'")
                .Replace("|||", "\\\"");
        }

        /// <summary>
        /// Appends "Name=value&amp;" for each field that has a value. Keys below 1, null or empty
        /// strings and null nullables are skipped, while BalDate, IsDeleted and SysRowVersion are
        /// always present. The string starts with "?" and ends with "&amp;". Values use ToString()
        /// with the current culture, so date and decimal text can change between cultures. With
        /// withParents set, each key is replaced by its parent's own string in braces, which reads
        /// the navigation property and may run a query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (WsBankApiFK < 1 ? "" : withParents ? "WsBankApiFK={" + WsBankApiWsBankApiFK.ToStringUrlParameters(withParents) + "}&" : "WsBankApiFK=" + WsBankApiFK.ToString() + "&")
                + (String.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "&")
                + (String.IsNullOrEmpty(CustomerId) ? "" : "CustomerId=" + CustomerId + "&")
                + (String.IsNullOrEmpty(Username) ? "" : "Username=" + Username + "&")
                + (String.IsNullOrEmpty(Password) ? "" : "Password=******&")
                + (String.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")
                + (String.IsNullOrEmpty(Hash) ? "" : "Hash=" + Hash + "&")
                + (String.IsNullOrEmpty(Responsecode) ? "" : "Responsecode=" + Responsecode + "&")
                + (String.IsNullOrEmpty(Responsedesc) ? "" : "Responsedesc=" + Responsedesc + "&")
                + (SenderFK < 1 ? "" : withParents ? "SenderFK={" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "}&" : "SenderFK=" + SenderFK.ToString() + "&")
                + (DrLedgerBal == null ? "" : "DrLedgerBal=" + DrLedgerBal.ToString() + "&")
                + (CrLedgerBal == null ? "" : "CrLedgerBal=" + CrLedgerBal.ToString() + "&")
                + (DrAvailBal == null ? "" : "DrAvailBal=" + DrAvailBal.ToString() + "&")
                + (CrAvailBal == null ? "" : "CrAvailBal=" + CrAvailBal.ToString() + "&")
                + (String.IsNullOrEmpty(Ccy) ? "" : "Ccy=" + Ccy + "&")
                + "BalDate=" + BalDate.ToString() + "&"
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + ""
                ;
        }

        public string ToStringUrl()
        {
            // The fields are run together with no "&" separators. For example, "EntryID=5&"
            // becomes "EntryID=5".
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "")
                ;
        }

        /// <summary>
        /// Read-only navigation property. On first read with a valid key it queries tbWsBankApi by
        /// EntryId and keeps the first row, or null if none is found.
        /// </summary>
        [ForeignKey("WsBankApiFK")]
        [InverseProperty("WsBankAccountBalanceWsBankApiFKs")]
        public virtual WsBankApi WsBankApiWsBankApiFK {
            get
            {
                if (WsBankApiFK < 1)
                    return null;
                // The cache is only tested for null, so when no row matches, every later read runs
                // the query again.
                if (_wsBankApiWsBankApiFK == null)
                    _wsBankApiWsBankApiFK = DTO.WsBankApi_X("SELECT * FROM tbWsBankApi WHERE [EntryId]=" + WsBankApiFK.ToString()).FirstOrDefault();
                return _wsBankApiWsBankApiFK;
            }
        }

        /// <summary>
        /// Same pattern as WsBankApiWsBankApiFK, loading the parent from tbCustomerBankAccount by
        /// SenderFK.
        /// </summary>
        [ForeignKey("SenderFK")]
        [InverseProperty("WsBankAccountBalanceSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK {
            get
            {
                if (SenderFK < 1)
                    return null;
                if (_customerBankAccountSenderFK == null)
                    _customerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE [EntryId]=" + SenderFK.ToString()).FirstOrDefault();
                return _customerBankAccountSenderFK;

            }
        }

        //_______ SpScriptAll _________________________
        public static string SysDataSP
        {
            // The getter is private, but the public setter changes the procedure name for every
            // later call on every instance, because the backing field is static.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        static string sysDataSP = "ws_WsBankAccountBalanceAll";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXEC " + SysDataSP
            
                        + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @TokenValue = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                        + ", @TokenSearchSession = " + Utils.valNull(search)
                        + ", @CurrentPage = " + pageNo.ToString(CultureInfo.InvariantCulture)
                        + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "") {
            return " EXEC " + SysDataSP
            
                        + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @TokenValue = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                        + ", @TokenSearchSession = " + Utils.valNull(search)
                        + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return " EXEC " + SysDataSP
            
                        + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @TokenValue = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                        + ", @TokenSearchSession = " + Utils.valNull(search)
                        + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return " EXEC " + SysDataSP
            
                        + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @TokenValue = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                        + ", @TokenSearchSession = " + Utils.valNull(search)
                        + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return " EXEC " + SysDataSP
            
                        + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @TokenValue = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                        + ", @TokenSearchSession = " + Utils.valNull(search)
                        + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

    }
}
