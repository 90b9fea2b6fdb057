/*
 * Describes one row of tbBankAccountBalanceAttachment for Entity Framework and MVC forms, and adds
 * text helpers and command builders around it. The column properties hold the row data. The two
 * navigation properties load their parent rows on first access through DTO calls and cache them on
 * the instance. ToStringUrlParameters is the one serializer, and ToString, ToStringJson and
 * ToStringUrl rewrite its output into other shapes. The static ALL and Row* methods only return
 * EXEC text for the procedure named in the shared _SysDataSP, and the caller must run that text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBankAccountBalanceAttachment", Schema = "dbo")]
    public class BankAccountBalanceAttachment
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string account_balance_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? bank_account_balance_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string bank_account_balance_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? expiry_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? issued_date { get; set; }

        public BankAccountBalanceAttachment()
        {
        }
        
        #region --> Fields

        /// <summary>
        /// Backing fields for the column properties below; each property is a plain get/set over
        /// one of them, with no checks or conversions.
        /// </summary>
        private int _EntryID;
        private int _BankAccountBalanceFK;
        private string _Filename;
        private int? _FileSize;
        private string _MimeType;
        private string _Notes;
        private int? _AttachmentType;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        /// <summary>
        /// Static, so one value serves every instance and every call to ALL and the Row* builders.
        /// Assigning SysDataSP changes the procedure name for all later calls in the process, not
        /// just for one object.
        /// </summary>
        private static string _SysDataSP = "Tb_BankAccountBalanceAttachment";
        private string _Base64Data;
        #endregion

        #region --> Table Columns

        /// <summary>
        /// Identity key assigned by the database. ToStringUrlParameters treats any value below 1 as
        /// unsaved and leaves it out.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// Required link to the parent balance; the ForeignKey attribute names the navigation
        /// property it backs. A value below 1 makes that navigation return null without running a
        /// query, and the serializers write the raw key only when it is 1 or more.
        /// </summary>
        [Required]
        [ForeignKey("BankAccountBalanceBankAccountBalanceFK")]
        [Display(Name = "Bank Account Balance")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountBalanceFK
        {
            get { return _BankAccountBalanceFK; }
            set { _BankAccountBalanceFK = value; }
        }

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        [Display(Name = "Filename")]
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType
        {
            get { return _MimeType; }
            set { _MimeType = value; }
        }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        /// <summary>
        /// Optional link to the attachment type. While it is null the type navigation returns null
        /// and the serializers skip the field.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType
        {
            get { return _AttachmentType; }
            set { _AttachmentType = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        /// <summary>
        /// Shown as two-digit day, abbreviated month name and four-digit year, in edit mode as well
        /// as display mode.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        /// <summary>
        /// A bool has no unset state, so ToStringUrlParameters always writes this field, as True or
        /// False.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [Display(Name = "Sys Row Version")]
        [HiddenInput] // not to display this field
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        /// <summary>
        /// Has no validation or display attributes and is never written by any of the ToString
        /// variants.
        /// </summary>
        public string Base64Data
        {
            get { return _Base64Data; }
            set { _Base64Data = value; }
        }

        #endregion

        #region --> _ModelName, _TableName, _SelectSQL

        public string _ModelName
        {
            get
            {
                return "BankAccountBalanceAttachmentModel";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbBankAccountBalanceAttachment";
            }
        }
        /// <summary>
        /// Fixed text that selects every row with no filter and no paging.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbBankAccountBalanceAttachment";
            }
        }

        /// <summary>
        /// Default is without parents: Generate comma separated values   
        /// You can make url like 'MasterEntityURL?BankAccountBalanceAttachment.toString()' then this will produce 'MasterEntityURL?field1=value1,field2=value2'       
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Uses the flat form, so no parent rows are loaded. It swaps the leading ? for &,
            // turns # into %23 because a bare # would start a URL fragment, and removes the
            // commas.
            return
                ToStringUrlParameters(false).Replace("?", "&").Replace("#", "%23").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so both parents are loaded and nested in
            // parentheses unless the caller passes false. The replaces then turn
            // ?EntryID=5,IsDeleted=False, into &EntryID:5,\nIsDeleted:False,\n with a line break
            // after every comma.
            string str = 
                ToStringUrlParameters(withParents).Replace("?", "&").Replace("#", "%23").Replace("=", ":").Replace(",", ",\n");
            return str;
        }



        /// <summary>
        /// If withParents = TRUE, nested objects will produce JSON style parameters E.g. 'ParentField1:(field1:value1,field2:value2)'
        /// Default is nesting is FALSE - Generate comma separated values  E.g. 'ParentField1:value1'
        /// You can use this to pass parameters to for e.g.: 'grid.cshtml?BankAccountBalanceAttachment.toString()'
        /// </summary>
        /// <param name="withParents">TRUE = JSON style encoding is used</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds name=value and a trailing comma only when it holds something. Keys
            // below 1, null nullables and null or empty strings are left out, while IsDeleted and
            // SysRowVersion always appear. Example: EntryID 5, BankAccountBalanceFK 3, Filename
            // a.pdf and nothing else set gives
            // ?EntryID=5,BankAccountBalanceFK=3,Filename=a.pdf,IsDeleted=False,SysRowVersion=0,
            // with values written raw, not URL-encoded.
            return "?"
 + (EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + ",")
 + (BankAccountBalanceFK < 1 ? "" : withParents ? " BankAccountBalanceBankAccountBalanceFK:(" + this.BankAccountBalanceBankAccountBalanceFK.ToStringUrlParameters(withParents) + ")," : "BankAccountBalanceFK=" + this.BankAccountBalanceFK.ToString() + ",")
 + (string.IsNullOrEmpty(this.Filename) ? "" : "Filename=" + this.Filename + ",")
 + (!this.FileSize.HasValue ? "" : "FileSize=" + this.FileSize.ToString() + ",")
 + (string.IsNullOrEmpty(this.MimeType) ? "" : "MimeType=" + this.MimeType + ",")
 + (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + ",")
 + (!this.AttachmentType.HasValue ? "" : withParents ? " BankAccountBalanceAttachmentTypeAttachmentType:(" + this.BankAccountBalanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")," : "AttachmentType=" + this.AttachmentType.ToString() + ",")
 + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + ",")
 + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + ",")
 + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + ",")
 + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + ",")
 + "IsDeleted=" + this.IsDeleted.ToString() + ","
 + "SysRowVersion=" + this.SysRowVersion.ToString() + ","
 + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + ",")
 + "";
        }

        public string ToStringUrl()
        {
            // Flat form with the leading ? and every comma removed, leaving the name=value pairs
            // joined directly.
            return ToStringUrlParameters(false).Replace("?", "").Replace(",", "");
        }
        #endregion

        #region --> Joins (Parent records)

        [ForeignKey("BankAccountBalanceFK")]
        [InverseProperty("BankAccountBalanceAttachmentBankAccountBalanceFKs")]
        public virtual BankAccountBalance BankAccountBalanceBankAccountBalanceFK
        {
            get
            {
                // Builds a SELECT from the key, passes it to DTO.BankAccountBalance_X and keeps
                // the first result or null. A loaded parent is reused for the life of this
                // instance. When no row matches, the cache stays null and every later access runs
                // the query again.
                if (this.BankAccountBalanceFK >= 1)
                    return this._BankAccountBalanceBankAccountBalanceFK ?? (this._BankAccountBalanceBankAccountBalanceFK = DTO.BankAccountBalance_X("SELECT * FROM tbBankAccountBalance WHERE EntryID = " + this.BankAccountBalanceFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        /// <summary>
        /// Cache for the navigation above; only its getter fills it.
        /// </summary>
        private BankAccountBalance _BankAccountBalanceBankAccountBalanceFK { get; set; }

        [ForeignKey("AttachmentType")]
        [InverseProperty("BankAccountBalanceAttachmentAttachmentTypes")]
        public virtual BankAccountBalanceAttachmentType BankAccountBalanceAttachmentTypeAttachmentType
        {
            get
            {
                // Same lazy pattern keyed on AttachmentType: no query while it is null, and at
                // most one successful load per instance.
                if (this.AttachmentType.HasValue)
                    return this._BankAccountBalanceAttachmentTypeAttachmentType ?? (this._BankAccountBalanceAttachmentTypeAttachmentType = DTO.BankAccountBalanceAttachmentType_X("SELECT * FROM tbBankAccountBalanceAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        private BankAccountBalanceAttachmentType _BankAccountBalanceAttachmentTypeAttachmentType { get; set; }
        #endregion

        #region --> Get records (by calling stored procedures)

        /// <summary>
        /// Stored procedure will be called to fetch records. 
        /// </summary>
        public static string SysDataSP 
        {
            // The setter is public and the getter private, so outside code can point every builder
            // at another procedure but only this class reads the name back.
            set { BankAccountBalanceAttachment._SysDataSP = value; }
            private get { return BankAccountBalanceAttachment._SysDataSP; }
        }
       
        /// <summary>
        /// Pagination: Pass PageSize and PageNo. Using these parameters Stored Proc with calculate first and last row no to return
        /// </summary>
        /// <param name="search">Search criteria. Can be single string sepearted by space or advance search.</param>
        /// <param name="pageNo">Page No to return.]</param>
        /// <param name="pageSize">Size of the Page.</param>
        /// <returns></returns>
        public static string ALL(string search = "",
                        int pageNo = 1, 
                        int pageSize = 25)
        {
            // Numbers are formatted with the invariant culture, so the text does not depend on the
            // server culture. Example: ALL("", 2, 25) yields EXEC Tb_BankAccountBalanceAttachment
            // @UserEntryID=…, @SessionID=…, @Search=…, @PageNo=2, @PageSize=25, where the session
            // values and search come from the Utils calls.
            return @"EXEC " + SysDataSP +  @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Pagination: builds the call for the first record
        /// </summary>
        /// <param name="id">EntryID of the record from UI</param>
        public static string RowFirst(int id, string search = "")
        {
            // The paging slots are reused for single-record navigation: @PageNo carries the
            // literal 'First' and @PageSize carries the record id, so the procedure must read them
            // that way for these calls.
            return @"EXEC " + SysDataSP +  @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo='First', @PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Pagination: builds the call for the last record
        /// </summary>
        /// <param name="id">EntryID of the record from UI</param>
        public static string RowLast(int id, string search = "")
        {
            // Same shape as RowFirst with 'Last' as the direction word.
            return @"EXEC " + SysDataSP +  @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo='Last', @PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Pagination: builds the call for the previous record
        /// </summary>
                /// <param name="id">EntryID of the record from UI</param>
        /// <param name="search">Lookup search field</param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Same shape with 'Previous'; the id passed in is the record the step starts from.
            return @"EXEC " + SysDataSP +  @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo='Previous', @PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Pagination: builds the call for the next record
        /// </summary>
                /// <param name="id">EntryID of the record from UI</param>
        /// <param name="search">Lookup search field</param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            // Example: RowNext(42) ends with @PageNo='Next', @PageSize=42. Like every builder here
            // it only returns the text, and nothing is executed.
            return @"EXEC "  + SysDataSP +  @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo='Next', @PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
