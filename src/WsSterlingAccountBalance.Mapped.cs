/*
 * Maps one row of dbo.tbWsSterlingAccountBalance for Entity Framework and MVC views, with
 * validation and display attributes on each column. It renders itself as URL query text, and
 * ToString, ToStringUrl and ToStringJson are derived from that text by string replacement. It
 * loads its two parent rows lazily through DTO lookups keyed on the foreign key columns. Static
 * methods build T-SQL EXEC text for the listing procedure named by SysDataSP, starting with the
 * current session's user and session values, for paging and for single-row navigation.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Web.Mvc;

    [Table("tbWsSterlingAccountBalance", Schema="dbo")]
    public partial class WsSterlingAccountBalance
    {
        /// <summary>
        /// Sets nothing, so every column starts at its type default: 0 keys, null strings and
        /// nullables, false IsDeleted, and DateTime.MinValue for RequestDate and ResponseDate,
        /// which Required still accepts because a DateTime is never null.
        /// </summary>
        public WsSterlingAccountBalance()
        {

        }

        /// <summary>
        /// Static, so the value is shared by every instance and every caller in the process;
        /// assigning SysDataSP changes the procedure named by ALL and all four Row methods from
        /// then on.
        /// </summary>
        private static string _SysDataSP = "Sp_ApiWsSterlingAccountBalance_ListAll";

        /// <summary>
        /// Write-only from outside: the private getter lets only this class read the procedure
        /// name, so callers can redirect the command text but cannot inspect it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Identity key generated by the database; an unsaved object keeps 0, which
        /// ToStringUrlParameters renders as an empty EntryID value. The digit-only pattern also
        /// rejects negative values such as -1.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// This ForeignKey attribute names the WsSterlingApiWsSterlingApiFK navigation property,
        /// pairing the column with it. Required on a non-nullable int always sees a value, so 0
        /// passes it.
        /// </summary>
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WsSterlingApiWsSterlingApiFK")]
        [Display(Name = "Ws Sterling Api")]
        public int WsSterlingApiFK { get; set; }

        /// <summary>
        /// No ForeignKey attribute sits on this column; the pairing comes from the attribute on
        /// CustomerBankAccountCustomerBankAccountFK, which names this property.
        /// </summary>
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer Bank Account")]
        public int CustomerBankAccountFK { get; set; }

        [Required()]
        [MaxLength(50)]
        [Display(Name = "Account Number")]
        public string AccountNumber { get; set; }

        [MaxLength(10)]
        [Display(Name = "Reference ID")]
        public string ReferenceID { get; set; }

        [MaxLength(10)]
        [Display(Name = "Request Type")]
        public string RequestType { get; set; }

        /// <summary>
        /// The day, abbreviated month name and four-digit year pattern is used in edit fields as
        /// well as in display, because ApplyFormatInEditMode is true.
        /// </summary>
        [Required()]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Request Date")]
        public DateTime RequestDate { get; set; }

        [MaxLength(10)]
        [Display(Name = "Response Code")]
        public string ResponseCode { get; set; }

        /// <summary>
        /// Null means no value was recorded, and the URL text then gets an empty DrBalance entry.
        /// The 0.00 format shows two decimals, so 1234.5 displays as 1234.50; the other balance
        /// columns follow the same rules.
        /// </summary>
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Dr Balance")]
        public Nullable<decimal> DrBalance { get; set; }

        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Cr Balance")]
        public Nullable<decimal> CrBalance { get; set; }

        [MaxLength(20)]
        [Display(Name = "Currency")]
        public string Currency { get; set; }

        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Dr Book Balance")]
        public Nullable<decimal> DrBookBalance { get; set; }

        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Cr Book Balance")]
        public Nullable<decimal> CrBookBalance { get; set; }

        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Dr Available Balance")]
        public Nullable<decimal> DrAvailableBalance { get; set; }

        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Cr Available Balance")]
        public Nullable<decimal> CrAvailableBalance { get; set; }

        [Required()]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Response Date")]
        public DateTime ResponseDate { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC editors render this as a hidden field, so the value round-trips
        /// through a posted edit form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        /// <summary>
        /// Fixed model, table and query text for code that works with models by name; _SelectSQL
        /// has no WHERE clause, so it reads every column and every row, including rows flagged
        /// IsDeleted.
        /// </summary>
        public string _ModelName { get { return "WsSterlingAccountBalance"; } }
        public string _TableName { get { return "tbWsSterlingAccountBalance"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbWsSterlingAccountBalance" ; } }

        /// <summary>
        /// Applies the id= to Id= rewrite first, then strips the leading ? and every &amp;, so the
        /// pairs run together, e.g. EntryID=5WsSterlingApiFK=2AccountNumber=...
        /// </summary>
        public override string ToString()
        {
            return (this.ToStringUrlParameters(false)).Replace("id=", "Id=").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Defaults withParents to true, so it triggers both parent lookups. It turns &amp; into
        /// commas and = into colons, giving text such as EntryID:5,AccountNumber:..., and replaces
        /// each single quote with the shown sequence.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents)).Replace("id=", "Id=").Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("'", "');");
        }

        /// <summary>
        /// Each field becomes Name=value&amp; after a leading ?. A null or empty string, a null
        /// nullable and an EntryID below 1 give an empty value but keep the key. The two foreign
        /// keys work differently: below 1 the whole pair is dropped; otherwise withParents replaces
        /// the id with the parent's own parameter text, which loads the parent and needs that row
        /// to exist. Example: EntryID 0, WsSterlingApiFK 3 and withParents false give
        /// ?EntryID=&amp;WsSterlingApiFK=3&amp;... Dates and decimals use the current culture's
        /// ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Only SysRef puts its & inside the condition, so an empty SysRef leaves the text
            // ending at SysRowVersion=n&, while a non-empty one ends with SysRef=value&.
            return "?" +
            "EntryID=" + (this.EntryID< 1 ? "" : this.EntryID.ToString()) + "&" +   
            (this.WsSterlingApiFK< 1 ? "" : withParents ? "WsSterlingApiWsSterlingApiFK=" + this.WsSterlingApiWsSterlingApiFK.ToStringUrlParameters(withParents)  + "&" : "WsSterlingApiFK=" + this.WsSterlingApiFK.ToString() + "&") +   
            (this.CustomerBankAccountFK< 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents)  + "&" : "CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "&") +   
            "AccountNumber=" + (string.IsNullOrEmpty(this.AccountNumber) ? "" : this.AccountNumber.ToString()) + "&" +   
            "ReferenceID=" + (string.IsNullOrEmpty(this.ReferenceID) ? "" : this.ReferenceID.ToString()) + "&" +   
            "RequestType=" + (string.IsNullOrEmpty(this.RequestType) ? "" : this.RequestType.ToString()) + "&" +   
            "RequestDate=" + this.RequestDate.ToString() + "&" +   
            "ResponseCode=" + (string.IsNullOrEmpty(this.ResponseCode) ? "" : this.ResponseCode.ToString()) + "&" +   
            "DrBalance=" + (this.DrBalance == null ? "" : this.DrBalance.ToString()) + "&" +   
            "CrBalance=" + (this.CrBalance == null ? "" : this.CrBalance.ToString()) + "&" +   
            "Currency=" + (string.IsNullOrEmpty(this.Currency) ? "" : this.Currency.ToString()) + "&" +   
            "DrBookBalance=" + (this.DrBookBalance == null ? "" : this.DrBookBalance.ToString()) + "&" +   
            "CrBookBalance=" + (this.CrBookBalance == null ? "" : this.CrBookBalance.ToString()) + "&" +   
            "DrAvailableBalance=" + (this.DrAvailableBalance == null ? "" : this.DrAvailableBalance.ToString()) + "&" +   
            "CrAvailableBalance=" + (this.CrAvailableBalance == null ? "" : this.CrAvailableBalance.ToString()) + "&" +   
            "ResponseDate=" + this.ResponseDate.ToString() + "&" +   
            "CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString()) + "&" +   
            "CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString()) + "&" +   
            "UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString()) + "&" +   
            "UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString()) + "&" +   
            "IsDeleted=" + this.IsDeleted.ToString() + "&" +   
            "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +   
            "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef.ToString() + "&") +   
            "";
        }

        /// <summary>
        /// Same as ToString but without the id= rewrite: only the ? and &amp; separators are
        /// removed.
        /// </summary>
        public string ToStringUrl()
        {
            return (this.ToStringUrlParameters(false)).Replace("?", "").Replace("&", "");
        }

        [ForeignKey("WsSterlingApiFK")]
        [InverseProperty("WsSterlingAccountBalanceWsSterlingApiFKs")]
        public virtual WsSterlingApi WsSterlingApiWsSterlingApiFK
        {
            get {
                // With a positive key, returns the cached row, or queries tbWsSterlingApi by
                // EntryID through DTO.WsSterlingApi_X and keeps the first result. With 0 or a
                // negative key it returns null without querying. A lookup that finds nothing
                // stores null, so ?? queries again on the next read.
                if (this.WsSterlingApiFK > 0) { return _WsSterlingApiWsSterlingApiFK ?? (this._WsSterlingApiWsSterlingApiFK = DTO.WsSterlingApi_X( "SELECT * FROM tbWsSterlingApi WHERE EntryID=" + this.WsSterlingApiFK.ToString() ).FirstOrDefault()); }
                else { return null; }
            }
        }
        /// <summary>
        /// Cache for the getter above; it is filled on the first successful read and is not
        /// assigned anywhere else in this class.
        /// </summary>
        private WsSterlingApi _WsSterlingApiWsSterlingApiFK;

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsSterlingAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get {
                // Same lazy pattern as the WsSterlingApi lookup, against tbCustomerBankAccount
                // through DTO.CustomerBankAccount_X.
                if (this.CustomerBankAccountFK > 0) { return _CustomerBankAccountCustomerBankAccountFK ?? (this._CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X( "SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.CustomerBankAccountFK.ToString() ).FirstOrDefault()); }
                else { return null; }
            }
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;



        /// <summary>
        /// Builds EXEC [procedure] user, session, 'search', pageNo, pageSize as positional
        /// arguments, so their order must match the procedure's parameter list. The brackets make
        /// SysDataSP one identifier, so a dotted schema-qualified value would be read as a single
        /// name. A null search becomes an empty literal, and each single quote is doubled, so it's
        /// becomes 'it''s'. The numbers use the invariant culture.
        /// </summary>
        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "] " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "O") + ", " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "O") + ", " +
                "'" + (search ?? "").Replace("'", "''") + "', " +
                pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(CultureInfo.InvariantCulture) + "" + "";
        }

        /// <summary>
        /// Uses the same argument layout, with the row id in fourth place instead of the paging
        /// values; the id is written in invariant form.
        /// </summary>
        public static string RowFirst( int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "O") + ", " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "O") + ", " +
                "'" + (search ?? "").Replace("'", "''") + "', " +
                id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }

        /// <summary>
        /// Produces exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowLast( int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "O") + ", " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "O") + ", " +
                "'" + (search ?? "").Replace("'", "''") + "', " +
                id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }

        /// <summary>
        /// Produces exactly the same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious( int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "O") + ", " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "O") + ", " +
                "'" + (search ?? "").Replace("'", "''") + "', " +
                id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }

        /// <summary>
        /// Produces exactly the same text as RowFirst for the same id and search; the id is the
        /// last argument.
        /// </summary>
        public static string RowNext( int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "O") + ", " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "O") + ", " +
                "'" + (search ?? "").Replace("'", "''") + "', " +
                id.ToString(CultureInfo.InvariantCulture) + "" + "";
        }
    }
}
