using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbInvoiceAttachment, and adds query-string builders for list, navigation and
    /// search calls.
    /// </summary>
    [Table("tbInvoiceAttachment", Schema = "dbo")]
    public partial class InvoiceAttachment
    {
        #region Model
        #region Members
		#if REPEAT // built in InvoiceAttachment.cs
		private int _EntryID;
		private int _InvoiceFK;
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
		#endif
        private string _Base64Data;

        #endregion

        #region Properties
        /// <summary>
        /// Identity value set by the database. Values below 1 are left out of
        /// ToStringUrlParameters.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            set { this._EntryID = value; }
            get { return this._EntryID; }
        }

        /// <summary>
        /// ForeignKey names the navigation property InvoiceInvoiceFK rather than a column.
        /// </summary>
        [Display(Name = "Invoice")]
        [ForeignKey("InvoiceInvoiceFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InvoiceFK
        {
            set { this._InvoiceFK = value; }
            get { return this._InvoiceFK; }
        }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename
        {
            set { this._Filename = value; }
            get { return this._Filename; }
        }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize
        {
            set { this._FileSize = value; }
            get { return this._FileSize; }
        }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType
        {
            set { this._MimeType = value; }
            get { return this._MimeType; }
        }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes
        {
            set { this._Notes = value; }
            get { return this._Notes; }
        }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType
        {
            set { this._AttachmentType = value; }
            get { return this._AttachmentType; }
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            set { this._CreatedBy = value; }
            get { return this._CreatedBy; }
        }

        /// <summary>
        /// Dates show as dd-MMM-yyyy in edit mode too, but ToStringUrlParameters writes them with
        /// the current culture's default format.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            set { this._CreatedOn = value; }
            get { return this._CreatedOn; }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            set { this._UpdatedBy = value; }
            get { return this._UpdatedBy; }
        }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            set { this._UpdatedOn = value; }
            get { return this._UpdatedOn; }
        }

        /// <summary>
        /// Always emitted as "True" or "False" in the URL parameters.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            set { this._IsDeleted = value; }
            get { return this._IsDeleted; }
        }

        /// <summary>
        /// HiddenInput keeps the value in forms so it is posted back. It is always written to the
        /// URL parameters, even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            set { this._SysRowVersion = value; }
            get { return this._SysRowVersion; }
        }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            set { this._SysRef = value; }
            get { return this._SysRef; }
        }

        /// <summary>
        /// Not listed in _SelectSQL and not written by ToStringUrlParameters, so both leave it out.
        /// </summary>
        public string Base64Data
        {
            set { this._Base64Data = value; }
            get { return this._Base64Data; }
        }
        #endregion
        #endregion

        #region Helpers

        public string _ModelName
        {
            get { return "InvoiceAttachment"; }
        }

        public string _TableName
        {
            get { return "tbInvoiceAttachment"; }
        }

        /// <summary>
        /// This holds only the column list, with no FROM, so callers must append the rest.
        /// Base64Data is not selected, and the column order follows the property order.
        /// </summary>
        public string _SelectSQL
        {
            get { return @"
SELECT [tbInvoiceAttachment].[EntryID], [tbInvoiceAttachment].[InvoiceFK], [tbInvoiceAttachment].[Filename], [tbInvoiceAttachment].[FileSize], [tbInvoiceAttachment].[MimeType], [tbInvoiceAttachment].[Notes], [tbInvoiceAttachment].[AttachmentType], [tbInvoiceAttachment].[CreatedBy], [tbInvoiceAttachment].[CreatedOn], [tbInvoiceAttachment].[UpdatedBy], [tbInvoiceAttachment].[UpdatedOn], [tbInvoiceAttachment].[IsDeleted], [tbInvoiceAttachment].[SysRowVersion], [tbInvoiceAttachment].[SysRef]
"; } }

        public override string ToString()
        {
            // Uses withParents = false, so no parent lookups happen.
            return ToStringUrlParameters().Replace("ScaffoldingReadyModels.Models.", "").Replace("ScaffoldingReadyModels.Models+", "").Replace("&amp;","");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent records are loaded. The "&" separators
            // become ", ", and any '' or "" pair becomes null.
            return ToStringUrlParameters(withParents).Replace("ScaffoldingReadyModels.Models.", "").Replace("ScaffoldingReadyModels.Models+", "").Replace("&", ", ").Replace("''", "null").Replace("\"\"", "null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID and InvoiceFK are left out below 1, and AttachmentType is left out when
            // null. Other empty fields still appear as "Name=&". Text is wrapped in single quotes
            // and is not escaped, and every pair ends with "&". For example, EntryID 5, InvoiceFK
            // 0 and Filename "a.pdf" begin "?EntryID=5&Filename='a.pdf'&FileSize=&". With
            // withParents set, the parent's own string is nested under InvoiceFKs or
            // AttachmentTypes, which reads the relationship properties and may query for them.
            return "?" +
				   ((EntryID < 1) ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
				   ((this.InvoiceFK < 1) ? "" : ((withParents) ? "InvoiceFKs=" + this.InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "&" : "InvoiceFK=" + InvoiceFK.ToString() + "&")) +
				   (string.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename='" + Filename + "'&") +
				   (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&") +
				   (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType='" + MimeType + "'&") +
				   (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes='" + Notes + "'&") +
				   ((AttachmentType == null) ? "" : ((withParents) ? "AttachmentTypes=" + this.InvoiceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")) +
				   (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				   (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				   (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				   (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				   "IsDeleted=" + IsDeleted.ToString() + "&" +
				   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
				   (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef='" + SysRef + "'&") +
				   "";
        }
        public string ToStringUrl()
        {
            // Every "?" and "&" is removed, including any inside values. The pairs therefore run
            // together with no separator, e.g. "EntryID=5Filename='a.pdf'".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion

        #region "Relationship Methods"
		#if REPEAT // built in InvoiceAttachment.cs
		[InverseProperty("InvoiceAttachmentInvoiceFKs")]
		[ForeignKey("InvoiceFK")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
				// The invoice is loaded on first read through DTO.Invoice_X, using the first row
				// returned, and then cached in _InvoiceFK_1_n. With InvoiceFK below 1 it returns
				// null and makes no call.
				return ((InvoiceFK < 1) ? null : _InvoiceFK_1_n == null ? (_InvoiceFK_1_n = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID = " + this.InvoiceFK.ToString()).FirstOrDefault()) : _InvoiceFK_1_n);
			}
		}
		#endif
		
		#if REPEAT // built in InvoiceAttachment.cs
		[InverseProperty("InvoiceAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
        public virtual InvoiceAttachmentType InvoiceAttachmentTypeAttachmentType
        {
            get
            {
				// This loads only when AttachmentType has a value, so 0 still triggers a lookup.
				// The first row returned is cached in _AttachmentType_2_n for later reads.
				return ((AttachmentType == null) ? null : _AttachmentType_2_n == null ? (_AttachmentType_2_n = DTO.InvoiceAttachmentType_X("SELECT * FROM tbInvoiceAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault()) : _AttachmentType_2_n);
			}
		}
		#endif
        
		#endregion

        #region DML

		private Invoice _InvoiceFK_1_n;
		private InvoiceAttachmentType _AttachmentType_2_n;

        /// <summary>
        /// This is static, so a value set here applies to every caller in the process, not just one
        /// request.
        /// </summary>
        private static string _SysDataSP = "SysDataSP";

        /// <summary>
        /// The getter is private, so only the query builders below can read the procedure name.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// UserID and SessionID are read from the session at call time. SysParam0 carries the
        /// search, SysParam1 the page number and SysParam2 the page size, with defaults of page 1
        /// and 25 rows. Numbers are formatted with the invariant culture and are passed on without
        /// range checks, so 0 or negative values go through as given.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?pType=List" +
                "&SysDataSP=" + SysDataSP +
                "&UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&SysParam0=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) +
                "&SysParam1=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                "&SysParam2=" + pageSize.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        /// <summary>
        /// The pType value picks the direction. id is the record to move from and goes in
        /// SysParam1, and the search keeps the SysParam0 slot used by ALL.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?pType=Item-First" +
                "&SysDataSP=" + SysDataSP +
                "&UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&SysParam0=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) +
                "&SysParam1=" + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "?pType=Item-Last" +
                "&SysDataSP=" + SysDataSP +
                "&UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&SysParam0=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) +
                "&SysParam1=" + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "?pType=Item-Previous" +
                "&SysDataSP=" + SysDataSP +
                "&UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&SysParam0=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) +
                "&SysParam1=" + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "?pType=Item-Next" +
                "&SysDataSP=" + SysDataSP +
                "&UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&SysParam0=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) +
                "&SysParam1=" + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        #endregion
    }

    /// <summary>
    /// Range search criteria: each _1 property is the start value and each _2 property is the end
    /// value.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceAttachment_Search
    {
        #region Search

        /// <summary>
        /// This is per instance, unlike the static SysDataSP on InvoiceAttachment, so each search
        /// object names its own procedure.
        /// </summary>
        private string _SysDataSP = "SysDataSP";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        private int? _EntryID_1;
        private int? _InvoiceFK_1;
        private string _Filename_1;
        private int? _FileSize_1;
        private string _MimeType_1;
        private string _Notes_1;
        private int? _AttachmentType_1;
        private int? _EntryID_2;
        private int? _InvoiceFK_2;
        private string _Filename_2;
        private int? _FileSize_2;
        private string _MimeType_2;
        private string _Notes_2;
        private int? _AttachmentType_2;

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            set { _EntryID_1 = value; }
            get { return _EntryID_1; }
        }
        [Display(Name = "InvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceFK_1
        {
            set { _InvoiceFK_1 = value; }
            get { return _InvoiceFK_1; }
        }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1
        {
            set { _Filename_1 = value; }
            get { return _Filename_1; }
        }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1
        {
            set { _FileSize_1 = value; }
            get { return _FileSize_1; }
        }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1
        {
            set { _MimeType_1 = value; }
            get { return _MimeType_1; }
        }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1
        {
            set { _Notes_1 = value; }
            get { return _Notes_1; }
        }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1
        {
            set { _AttachmentType_1 = value; }
            get { return _AttachmentType_1; }
        }
        /// <summary>
        /// End values are checked against their _1 partner with GreaterThanOrEqual. The same rule
        /// is applied to InvoiceFK, FileSize and AttachmentType.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            set { _EntryID_2 = value; }
            get { return _EntryID_2; }
        }
        [Display(Name = "InvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvoiceFK_2
        {
            set { _InvoiceFK_2 = value; }
            get { return _InvoiceFK_2; }
        }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2
        {
            set { _Filename_2 = value; }
            get { return _Filename_2; }
        }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2
        {
            set { _FileSize_2 = value; }
            get { return _FileSize_2; }
        }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2
        {
            set { _MimeType_2 = value; }
            get { return _MimeType_2; }
        }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2
        {
            set { _Notes_2 = value; }
            get { return _Notes_2; }
        }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2
        {
            set { _AttachmentType_2 = value; }
            get { return _AttachmentType_2; }
        }
        
        /// <summary>
        /// A pair is added only when its criterion is non-null, so an empty string is still sent.
        /// Numeric ranges use an "f" suffix for the _1 value and a "t" suffix for the _2 value. For
        /// text, only the _1 value is sent, under the plain field name. Setting EntryID_1 alone
        /// adds EntryIDf and no EntryIDt.
        /// </summary>
        public string Search()
        {
            return "?pType=Search" +
                "&SysDataSP=" + SysDataSP +
                "&UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : "&EntryIDf=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +

                (EntryID_2 == null ? "" : "&EntryIDt=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
                (InvoiceFK_1 == null ? "" : "&InvoiceFKf=" + MyCode.Utils.valNull(InvoiceFK_1.ToString(), true)) + 
                (InvoiceFK_2 == null ? "" : "&InvoiceFKt=" + MyCode.Utils.valNull(InvoiceFK_2.ToString(), true)) + 
                (Filename_1 == null ? "" : "&Filename=" + MyCode.Utils.valNull(Filename_1, false)) + 
                (FileSize_1 == null ? "" : "&FileSizef=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) + 
                (FileSize_2 == null ? "" : "&FileSizet=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) + 
                (MimeType_1 == null ? "" : "&MimeType=" + MyCode.Utils.valNull(MimeType_1, false)) + 
                (Notes_1 == null ? "" : "&Notes=" + MyCode.Utils.valNull(Notes_1, false)) + 
                (AttachmentType_1 == null ? "" : "&AttachmentTypef=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + 
                (AttachmentType_2 == null ? "" : "&AttachmentTypet=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) + 
                "";
        }

        #endregion

    }

}
