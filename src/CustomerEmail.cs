/*
 * Maps one row of dbo.tbCustomerEmail to an entity that carries validation and display metadata
 * for MVC forms, and builds the SQL text used to read the row, its linked records and its paging.
 * Parent records (the Customer and the Noncorporate verifier) are loaded by query on first access
 * and then cached in private fields. Child rows are fetched fresh on every call by putting this
 * row's key into a WHERE clause. ToString, ToStringJson and ToStringUrl all post-process
 * ToStringUrlParameters, so changing its prefix or quoting changes all three. The static paging
 * helpers only build EXEC strings for the procedure named by SysDataSP, taking the user and
 * session ids from the session.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using Utils           = ErpWeb.Services.MyCode.Utils;


    [Table("tbCustomerEmail", Schema = "dbo")]
    public class CustomerEmail
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? customer_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string customer_name { get; set; }

        #region Constructor

        /// <summary>
        /// Parameterless constructor for the model binder and the data mapper; every default comes
        /// from the property initializers below.
        /// </summary>
        public CustomerEmail() { }

        #endregion

        #region DB Table Columns

        /// <summary>
        /// Identity column, so 0 marks a record that is not yet saved: ToStringUrlParameters prints
        /// -1 for any value below 1, and both child-table methods return null for it.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated (DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } = 0;

        // Data row where value does exist
        // ie {SELECT * FROM CustomerEmail WHERE [CustomerFK] IN (SELECT [EntryID] FROM Customer)}
        [Display(Name = "Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("CustomerCustomerFK")]
        public int CustomerFK { get; set; } = 0;

        /// <summary>
        /// Required, at most 250 characters; _SelectSQL also uses it as the middle part of SysRef.
        /// </summary>
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name = "Email Address")]
        [MaxLength(250)]
        [Required]
        public String EmailAddress { get; set; }

        /// <summary>
        /// Not nullable, so ToStringUrlParameters always prints it, quoted, with no null branch;
        /// the dd-MMM-yyyy display format also applies in edit mode.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Usage Started")]
        [Required]
        public DateTime DateUsageStarted { get; set; }

        /// <summary>
        /// Nullable; ToStringUrlParameters prints null when it has no value and the quoted value
        /// otherwise.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Usage Stopped")]
        public DateTime? DateUsageStopped { get; set; }

        [Required]
        [Display(Name = "Suspended?")]
        public Boolean IsSuspended { get; set; } = false;

        [Required]
        [Display(Name = "Personal Email?")]
        public Boolean IsPersonalEmail { get; set; } = false;

        [Required]
        [Display(Name = "mailing List?")]
        public Boolean IsmailingList { get; set; } = false;

        /// <summary>
        /// At most 120 characters; an empty string and null both print as null.
        /// </summary>
        [MaxLength(120)]
        [Display(Name = "Verification Code")]
        public String VerificationCode { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Verification Code Sent")]
        public DateTime? DateVerificationCodeSent { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Code Verified")]
        public DateTime? DateCodeVerified { get; set; }

        // Data row where value does exist
        // ie {SELECT * FROM CustomerEmail WHERE [CodeVerifiedBy] IN (SELECT [EntryID] FROM Noncorporate)}
        [Display(Name = "Code Verified By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CodeVerifiedBy { get; set; }

        /// <summary>
        /// Multiline text capped at 250 characters, like EmailAddress.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public String Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; } = false;

        /// <summary>
        /// HiddenInput lets the value travel through edit forms unchanged; it starts at 0 on a new
        /// record.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; } = 0;

        /// <summary>
        /// Filled by the computed column in _SelectSQL rather than entered by a user; limited to
        /// 150 characters.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        /// <summary>
        /// Rendered as a password field; string output shows '******' when it has a value, so the
        /// text itself never appears there.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Email Password")]
        [MaxLength(50)]
        public String EmailPassword { get; set; }

        #endregion

        #region Derived Columns

        public String _ModelName => "CustomerEmail";
        public String _TableName => "tbCustomerEmail";
        /// <summary>
        /// Returns only rows with EntryID above 0, leaves out one fixed EntryID, and builds SysRef
        /// as id/address/start date, the date in SQL Server style 106 (day, short month name,
        /// year). For EntryID 42 the reference starts with "42/", followed by the address, a slash
        /// and the date.
        /// </summary>
        public String _SelectSQL => "SELECT *, Convert(varchar(20),[EntryID])+'/'+[EmailAddress]+'/'+Convert(varchar(20),[DateUsageStarted],106) AS [SysRef] FROM [CustomerEmail] WHERE [EntryID]>0 AND [EntryID]<>'151110619'";

        #endregion

        #region Utilities

        /// <summary>
        /// Drops the type prefix and every single quote. A new record therefore reads "{ EntryID:
        /// -1, ..." and its string values appear unquoted.
        /// </summary>
        public override string ToString() => this.ToStringUrlParameters(false).Replace("CustomerEmail: { ", "{ ").Replace("CustomerEmail record: { ","{ ").Replace("'", "");

        /// <summary>
        /// Defaults to withParents = true, so parent records are embedded, which triggers their
        /// lazy loads. Single quotes become "|" and the literal null markers become empty quoted
        /// strings.
        /// </summary>
        public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace("CustomerEmail: { ", "{ ").Replace("CustomerEmail record: { ","{ ").Replace("IsAdmin", "isAdmin").Replace("'", "|").Replace("null", "\"\"");

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Foreign keys are left out entirely when unset (CustomerFK below 1, CodeVerifiedBy
            // without a value), while other nullable fields print null. With withParents, the
            // parent's own ToStringUrlParameters output replaces the key, which nests a parent's
            // fields inside this record's text.
            return "CustomerEmail: { " +
            "EntryID: " + (EntryID < 1 ? "-1" : EntryID.ToString()) + ", " +
            ( CustomerFK < 1 ? "" : "CustomerFK: " + ( withParents ? CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : CustomerFK.ToString() ) + ", " ) +
            "EmailAddress: " + (String.IsNullOrEmpty(EmailAddress) ? "null" : "'" + EmailAddress + "'") + ", " +
            "DateUsageStarted: '" + DateUsageStarted.ToString() + "', " +
            "DateUsageStopped: " + (!DateUsageStopped.HasValue ? "null" : "'" + DateUsageStopped.ToString() + "'") + ", " +
            "IsSuspended: " + IsSuspended.ToString() + ", " +
            "IsPersonalEmail: " + IsPersonalEmail.ToString() + ", " +
            "IsmailingList: " + IsmailingList.ToString() + ", " +
            "VerificationCode: " + (String.IsNullOrEmpty(VerificationCode) ? "null" : "'" + VerificationCode + "'") + ", " +
            "DateVerificationCodeSent: " + (!DateVerificationCodeSent.HasValue ? "null" : "'" + DateVerificationCodeSent.ToString() + "'") + ", " +
            "DateCodeVerified: " + (!DateCodeVerified.HasValue ? "null" : "'" + DateCodeVerified.ToString() + "'") + ", " +
            (!CodeVerifiedBy.HasValue ?  ""  : "CodeVerifiedBy: " + ( withParents ? NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + "" : CodeVerifiedBy.ToString() ) + ", " ) +
            "Notes: " + (String.IsNullOrEmpty(Notes) ? "null" : "'" + Notes + "'") + ", " +
            "CreatedBy: " + (!CreatedBy.HasValue ? "null" : "'" + CreatedBy.ToString() + "'") + ", " +
            "CreatedOn: " + (!CreatedOn.HasValue ? "null" : "'" + CreatedOn.ToString() + "'") + ", " +
            "UpdatedBy: " + (!UpdatedBy.HasValue ? "null" : "'" + UpdatedBy.ToString() + "'") + ", " +
            "UpdatedOn: " + (!UpdatedOn.HasValue ? "null" : "'" + UpdatedOn.ToString() + "'") + ", " +
            "IsDeleted: " + IsDeleted.ToString() + ", " +
            "SysRowVersion: " + SysRowVersion.ToString() + ", " +
            "SysRef: " + (String.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'") + ", " +
            "EmailPassword: " + (String.IsNullOrEmpty(EmailPassword) ? "null" : "'******'") + " }";
        }

        /// <summary>
        /// Removes the prefix, the closing " }" and the quotes, which leaves comma-separated "Name:
        /// value" pairs.
        /// </summary>
        public string ToStringUrl() => this.ToStringUrlParameters(false).Replace("CustomerEmail: { ", "").Replace(" }", "").Replace("'", "");

        #endregion

        #region Parent Records

        #region CustomerCustomerFK
        // Record in Table Customer that this record links to (CustomerFK), either in Master- or Detail-row.
        private Customer _customerCustomerFK;

        /// <summary>
        /// Returns null while CustomerFK is below 1. Otherwise the first access queries tbCustomer
        /// once and stores the first match (or null) in _customerCustomerFK. Later calls return the
        /// stored record without checking CustomerFK again.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("CustomerEmailCustomerFKs")]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : _customerCustomerFK ?? (_customerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault()) ;  
        #endregion CustomerCustomerFK

        #region NoncorporateCodeVerifiedBy
        // Record in Table Noncorporate that this record links to (CodeVerifiedBy), either in Master- or Detail-row.
        private Noncorporate _noncorporateCodeVerifiedBy;

        /// <summary>
        /// Unlike CustomerCustomerFK, only a missing value counts as no link: a CodeVerifiedBy of 0
        /// still runs the query. The loaded record is cached in _noncorporateCodeVerifiedBy the
        /// same way.
        /// </summary>
        [ForeignKey("CodeVerifiedBy")]
        [InverseProperty("CustomerEmailCodeVerifiedBys")]
        public virtual Noncorporate NoncorporateCodeVerifiedBy => CodeVerifiedBy == null ? null : _noncorporateCodeVerifiedBy ?? (_noncorporateCodeVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + CodeVerifiedBy.ToString()).FirstOrDefault()) ;  
        #endregion NoncorporateCodeVerifiedBy

        #endregion

        #region Child Tables

        #region AffidavitRecipientCustomerEmailFKs
        // Rows in Table AffidavitRecipient where values in column CustomerEmailFK match Master CustomerEmail EntryID. One-To-Many, many rows can link back to one row here.

        public virtual async Task<ICollection<AffidavitRecipient>> AffidavitRecipientCustomerEmailFKs(string sqlFilter = "")
        {
            // A failing query is written to the console and turns into a null result, so callers
            // get null both for an unsaved record and for an error.
            try
            {
                // A record that is not saved yet cannot have child rows, so no query runs.
                if (EntryID < 1) return null;
                // sqlFilter is wrapped in parentheses so that an OR inside it cannot bypass the
                // key condition. With EntryID 7 and filter "IsDeleted=0" this becomes
                // "[CustomerEmailFK] = 7 AND (IsDeleted=0)".
                var where = "[CustomerEmailFK] = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
                var list = DTO.AffidavitRecipient_X(where);
                return list;
            }
            catch ( Exception e ) { Console.WriteLine(e.Message); } return null;
        }
        #endregion AffidavitRecipientCustomerEmailFKs

        #region TaxTransBillsCustomerEmailFKs
        // Rows in Table TaxTransBills where values in column CustomerEmailFK match Master CustomerEmail EntryID. One-To-Many, many rows can link back to one row here.

        public virtual async Task<ICollection<TaxTransBills>> TaxTransBillsCustomerEmailFKs(string sqlFilter = "")
        {
            // Same pattern as AffidavitRecipientCustomerEmailFKs: a failure is logged to the
            // console and null is returned.
            try
            {
                // With no saved EntryID there is nothing to match, so the method returns null.
                if (EntryID < 1) return null;
                // An empty sqlFilter adds nothing, and a filter is ANDed in parentheses. For
                // EntryID 7 with no filter the result is "[CustomerEmailFK] = 7".
                var where = "[CustomerEmailFK] = " + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
                var result = DTO.TaxTransBills_X(where);
                return result;
            }
            catch ( Exception e ) { Console.WriteLine(e.Message); } return null;
        }
        #endregion TaxTransBillsCustomerEmailFKs

        #endregion

        #region SysData Stored Procedure and screen paging

        /// <summary>
        /// Static with a private getter, so the name is shared by every caller of the paging
        /// helpers below; setting it sends all of them to another procedure.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"sysDataPaging_CustomerEmail";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => 
            "EXEC " + SysDataSP + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @pSearch = " + Utils.valNull(search) + ", @pPageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") => 
            "EXEC " + SysDataSP + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @pSearch = " + Utils.valNull(search) + ", @pButton = 'first', @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => 
            "EXEC " + SysDataSP + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @pSearch = " + Utils.valNull(search) + ", @pButton = 'last', @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => 
            "EXEC " + SysDataSP + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @pSearch = " + Utils.valNull(search) + ", @pButton = 'previous', @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => 
            "EXEC " + SysDataSP + " @pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @pSearch = " + Utils.valNull(search) + ", @pButton = 'next', @pEntryID = " + id.ToString(CultureInfo.InvariantCulture);

        #endregion SysData Stored Procedure and screen paging

        /// <summary>
        /// Not part of any string output produced above.
        /// </summary>
        public bool IsPrimary { get; set; }
    } /* CustomerEmail */
} /* ErpWeb.Services.Models */
