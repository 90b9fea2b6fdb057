/*
 * Maps one row of the dbo.tbInvoiceRequestQuotesAttachment table to an entity and builds the text
 * that is sent to the database for it. InvoiceRequestQuotesAttachment holds the row's columns and
 * loads its two parent rows lazily through DTO queries, caching each one in a private field. It
 * also renders itself as query-string, brace-wrapped or flattened text, and builds "Exec" commands
 * for a stored procedure named by a static SysDataSP. InvoiceRequestQuotesAttachment_Search holds
 * start and end filter values and turns the ones that are set into named parameters of the same
 * kind of command, using the current session's user and session values.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Security;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;
    
    [Table("tbInvoiceRequestQuotesAttachment", Schema="dbo")]
    public partial class InvoiceRequestQuotesAttachment
    {
        #region *** Define Properties ***
                
        /// <summary>
        /// The underscore fields from here to _Base64Data are hidden from debugger variable windows
        /// by DebuggerBrowsable Never, so the public properties show instead; each is read and
        /// written only through its same-named property, with no checks or conversions.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 _InvoiceRequestQuotesFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Filename;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _FileSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _MimeType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _AttachmentType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _SysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Base64Data;
        /// <summary>
        /// Cache for the parent quote row, filled on the first read of
        /// InvoiceRequestQuotesInvoiceRequestQuotesFK; the InvoiceRequestQuotesFK setter does not
        /// reset it, so a parent already loaded stays in place after the key changes.
        /// </summary>
        private InvoiceRequestQuotes _InvoiceRequestQuotesInvoiceRequestQuotesFK;
        /// <summary>
        /// Cache for the attachment type row, filled on the first read of
        /// InvoiceRequestQuotesAttachmentTypeAttachmentType and not reset by the AttachmentType
        /// setter.
        /// </summary>
        private InvoiceRequestQuotesAttachmentType _InvoiceRequestQuotesAttachmentTypeAttachmentType;
        #endregion

        #region *** Implments Getter and Setter ***
        //================================================== EntryID
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID
        {
            // Identity column, so the database assigns the value on insert; it is 0 on a new
            // object, and ToStringUrlParameters leaves it out when it is below 1.
            get => _EntryID;
            set => _EntryID = value;
        }

        //================================================== InvoiceRequestQuotesFK
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [ForeignKey("InvoiceRequestQuotesInvoiceRequestQuotesFK")]
        [Required]
        [Display(Name = "Invoice Request Quotes")]
        public Int32 InvoiceRequestQuotesFK
        {
            // Required key of the parent quote; any value below 1 is treated as having no parent,
            // both by the navigation property, which then runs no query, and by
            // ToStringUrlParameters, which then omits the key.
            get => _InvoiceRequestQuotesFK;
            set => _InvoiceRequestQuotesFK = value;
        }

        //================================================== Filename
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public String Filename
        {
            // Required and limited to 250 characters by data annotations; DataType MultilineText
            // makes MVC editor templates render a text area instead of a single-line input.
            get => _Filename;
            set => _Filename = value;
        }

        //================================================== FileSize
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? FileSize
        {
            // Nullable; when null it is left out of the text built by ToStringUrlParameters.
            get => _FileSize;
            set => _FileSize = value;
        }

        //================================================== MimeType
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public String MimeType
        {
            // Limited to 150 characters; null or empty values are left out of
            // ToStringUrlParameters.
            get => _MimeType;
            set => _MimeType = value;
        }

        //================================================== Notes
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes
        {
            // Limited to 50 characters; null or empty values are left out of
            // ToStringUrlParameters.
            get => _Notes;
            set => _Notes = value;
        }

        //================================================== AttachmentType
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? AttachmentType
        {
            // Key of the attachment type row; any value, 0 or negative included, makes
            // InvoiceRequestQuotesAttachmentTypeAttachmentType run its lookup, unlike
            // InvoiceRequestQuotesFK, which needs at least 1.
            get => _AttachmentType;
            set => _AttachmentType = value;
        }

        //================================================== CreatedBy
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? CreatedBy
        {
            get => _CreatedBy;
            set => _CreatedBy = value;
        }

        //================================================== CreatedOn
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            // Shown and edited as day, abbreviated month name and four-digit year, because
            // ApplyFormatInEditMode carries the display format into edit fields too.
            get => _CreatedOn;
            set => _CreatedOn = value;
        }

        //================================================== UpdatedBy
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy
        {
            get => _UpdatedBy;
            set => _UpdatedBy = value;
        }

        //================================================== UpdatedOn
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get => _UpdatedOn;
            set => _UpdatedOn = value;
        }

        //================================================== IsDeleted
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted
        {
            // Always written into ToStringUrlParameters, as "IsDeleted=True" or "IsDeleted=False",
            // even when false.
            get => _IsDeleted;
            set => _IsDeleted = value;
        }

        //================================================== SysRowVersion
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion
        {
            // HiddenInput makes MVC editor templates emit a hidden field, so the value travels
            // through a form post and back; it is always written into ToStringUrlParameters.
            get => _SysRowVersion;
            set => _SysRowVersion = value;
        }

        //================================================== SysRef
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef
        {
            get => _SysRef;
            set => _SysRef = value;
        }

        //================================================== Base64Data
        public String Base64Data
        {
            // Has no annotations and is neither in the _SelectSQL column list nor in
            // ToStringUrlParameters, so it appears in none of the text this class builds.
            get => _Base64Data;
            set => _Base64Data = value;
        }

        //=============== Naming ===============
        public string _ModelName { get { return "InvoiceRequestQuotesAttachment"; } }
        /// <summary>
        /// Matches the name given in the Table attribute above.
        /// </summary>
        public string _TableName { get { return "tbInvoiceRequestQuotesAttachment"; } }
        /// <summary>
        /// Lists the mapped columns in declaration order, without Base64Data, and ends with a space
        /// so a WHERE clause can be appended directly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID, InvoiceRequestQuotesFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbInvoiceRequestQuotesAttachment "; } }

        #endregion

        #region *** Overrides ***

        /// <summary>
        /// Takes the query-string form without parents and swaps "?" for "{" and each "&amp;" for
        /// ","; with the values from the ToStringUrlParameters example this gives
        /// "{EntryID=5,,InvoiceRequestQuotesFK=7,,Filename=a.pdf,IsDeleted=False,SysRowVersion=3,",
        /// with no closing brace.
        /// </summary>
        public override String ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("&", "");
        }

        /// <summary>
        /// Does the same swap as ToString, but withParents defaults to true here, so each parent is
        /// read (which may query the database) and its own text is nested in place of the bare key,
        /// with the nested leading "?" turned into "{".
        /// </summary>
        public String ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",");
        }

        /// <summary>
        /// Joins the set fields into "name=value" pairs, each with its own "&amp;" around it; for
        /// EntryID 5, key 7, Filename "a.pdf", SysRowVersion 3 and the rest null or false, the
        /// result is
        /// "?EntryID=5&amp;&amp;InvoiceRequestQuotesFK=7&amp;&amp;Filename=a.pdf&amp;IsDeleted=False&amp;SysRowVersion=3&amp;".
        /// With withParents true the InvoiceRequestQuotesFK and AttachmentType entries take the
        /// parent's ToStringUrlParameters output instead of the number, which reads the lazy
        /// navigation properties.
        /// </summary>
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
                (InvoiceRequestQuotesFK>=1 ? withParents ? "InvoiceRequestQuotesFK=" + InvoiceRequestQuotesInvoiceRequestQuotesFK.ToStringUrlParameters(withParents) + "&" : "&InvoiceRequestQuotesFK=" + InvoiceRequestQuotesFK + "&" : "") +
                (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&") +
                (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "&") +
                (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&") +
                (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + InvoiceRequestQuotesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "&AttachmentType=" + AttachmentType + "&") +
                (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted +
                "&SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&") +
                "";
        }

        /// <summary>
        /// Drops the "?" and every "&amp;", so the pairs run together; the ToStringUrlParameters
        /// example becomes
        /// "EntryID=5InvoiceRequestQuotesFK=7Filename=a.pdfIsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region *** Implments Parents ***
        //=============== Parents ===============
        [InverseProperty("InvoiceRequestQuotesAttachmentInvoiceRequestQuotesFKs")]
        [ForeignKey("InvoiceRequestQuotesFK")]
        public virtual InvoiceRequestQuotes InvoiceRequestQuotesInvoiceRequestQuotesFK
        {
            // Lazily loads the parent quote: a key below 1 returns null with no query, otherwise
            // the cached object is returned, or on the first read it is fetched and stored.
            get
            {
                if (InvoiceRequestQuotesFK >= 1)
                {
                    InvoiceRequestQuotes invoiceRequestQuotesFK = _InvoiceRequestQuotesInvoiceRequestQuotesFK;
                    if (invoiceRequestQuotesFK == null)
                    {
                        // The key is an Int32 turned into text, so the WHERE clause holds only
                        // digits and an optional minus sign; FirstOrDefault yields null when no
                        // row matches, and a null result is not cached, so the next read queries
                        // again.
                        invoiceRequestQuotesFK = (_InvoiceRequestQuotesInvoiceRequestQuotesFK = DTO.InvoiceRequestQuotes_X("SELECT * FROM tbInvoiceRequestQuotes WHERE EntryID = " + InvoiceRequestQuotesFK.ToString()).FirstOrDefault());
                    }
                    return invoiceRequestQuotesFK;
                }
                return null;
            }
        }
        [InverseProperty("InvoiceRequestQuotesAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual InvoiceRequestQuotesAttachmentType InvoiceRequestQuotesAttachmentTypeAttachmentType
        {
            get
            {
                // Only a null AttachmentType skips the lookup; every other value is queried once
                // and then served from the cache field.
                if (AttachmentType.HasValue)
                {
                    InvoiceRequestQuotesAttachmentType invoiceRequestQuotesAttachmentTypeAttachmentType = _InvoiceRequestQuotesAttachmentTypeAttachmentType;
                    if (invoiceRequestQuotesAttachmentTypeAttachmentType == null)
                    {
                        // Same pattern as the parent quote: the first matching row is stored in
                        // the cache field, and null, when nothing matches, leaves the field empty
                        // for a retry on the next read.
                        invoiceRequestQuotesAttachmentTypeAttachmentType = (_InvoiceRequestQuotesAttachmentTypeAttachmentType = DTO.InvoiceRequestQuotesAttachmentType_X("SELECT * FROM tbInvoiceRequestQuotesAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
                    }
                    return invoiceRequestQuotesAttachmentTypeAttachmentType;
                }
                return null;
            }
        }
        #endregion

        #region *** SQL IDataReader ***
        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all the static command
        /// builders below, starting from Consts.SysDataSP until something assigns the setter.
        /// </summary>
        private static String _SysDataSP = Consts.SysDataSP;
        public static String SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back through this property.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static String ALL
            (String search="" , int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP +  " "
                  + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                  +", @fun = 'LI' , @JSearch = " + Utils.valNull(search)
                  +", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) 
                  +", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowFirst(int id, String search = "")
        {
            return "Exec " + SysDataSP + " "
                                   + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                   + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                   + ", @fun = 'LI' , @JSearch = " + Utils.valNull(search)
                                   + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same command text as RowFirst for the same id and search; only the method
        /// name differs.
        /// </summary>
        public static String RowLast(int id, String search = "")
        {
            return "Exec " + SysDataSP + " "
                                   + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                   + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                   + ", @fun = 'LI' , @JSearch = " + Utils.valNull(search)
                                   + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same command text as RowFirst for the same id and search.
        /// </summary>
        public static String RowPrevious(int id, String search = "")
        {
            return "Exec " + SysDataSP + " "
                                   + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                   + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                   + ", @fun = 'LI' , @JSearch = " + Utils.valNull(search)
                                   + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same command text as RowFirst for the same id and search.
        /// </summary>
        public static String RowNext(int id, String search = "")
        {
            return "Exec " + SysDataSP + " "
                                   + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                   + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                   + ", @fun = 'LI' , @JSearch = " + Utils.valNull(search)
                                   + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestQuotesAttachment_Search
    {
        #region *** Define Properties ***
        /// <summary>
        /// Filter values come in pairs: the plain fields back the "_1" properties, which hold the
        /// single or start value, and the fields ending in 2 back the "_2" properties, which hold
        /// the end of a range.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestQuotesFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Filename;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _FileSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _MimeType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _AttachmentType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _EntryID2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _InvoiceRequestQuotesFK2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Filename2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _FileSize2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _MimeType2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _Notes2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? _AttachmentType2;
        /// <summary>
        /// Unlike the static field on the entity, this name is per instance, starts from
        /// Consts.SysDataSP, and changing it affects only this search object.
        /// </summary>
        private String _SysDataSP = Consts.SysDataSP;
        #endregion


        #region *** Implments Getter and Setter ***
        //================================================== EntryID
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? EntryID_1
        {
            // Start of the EntryID range; Search sends it as @EntryID only when it has a value.
            get => _EntryID;
            set => _EntryID = value;
        }

        //================================================== InvoiceRequestQuotesFK
        [Display(Name = "InvoiceRequestQuotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? InvoiceRequestQuotesFK_1
        {
            get => _InvoiceRequestQuotesFK;
            set => _InvoiceRequestQuotesFK = value;
        }

        //================================================== Filename
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public String Filename_1
        {
            get => _Filename;
            set => _Filename = value;
        }

        //================================================== FileSize
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "FileSize")]
        public Int32? FileSize_1
        {
            get => _FileSize;
            set => _FileSize = value;
        }

        //================================================== MimeType
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_1
        {
            get => _MimeType;
            set => _MimeType = value;
        }

        //================================================== Notes
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_1
        {
            get => _Notes;
            set => _Notes = value;
        }

        //================================================== AttachmentType
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? AttachmentType_1
        {
            get => _AttachmentType;
            set => _AttachmentType = value;
        }

        //================================================== EntryID
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2
        {
            // End of the range; GenericCompare ties it to EntryID_1 with GreaterThanOrEqual, and
            // Search sends it as @EntryID2 only when it has a value, whether or not a start value
            // is set.
            get => _EntryID2;
            set => _EntryID2 = value;
        }

        //================================================== InvoiceRequestQuotesFK
        [Display(Name = "InvoiceRequestQuotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="InvoiceRequestQuotesFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? InvoiceRequestQuotesFK_2
        {
            get => _InvoiceRequestQuotesFK2;
            set => _InvoiceRequestQuotesFK2 = value;
        }

        //================================================== Filename
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public String Filename_2
        {
            // Filename_2, MimeType_2 and Notes_2 are bound and validated, but Search adds no
            // parameter for any of them.
            get => _Filename2;
            set => _Filename2 = value;
        }

        //================================================== FileSize
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? FileSize_2
        {
            get => _FileSize2;
            set => _FileSize2 = value;
        }

        //================================================== MimeType
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_2
        {
            get => _MimeType2;
            set => _MimeType2 = value;
        }

        //================================================== Notes
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_2
        {
            get => _Notes2;
            set => _Notes2 = value;
        }

        //================================================== AttachmentType
        [GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        public Int32? AttachmentType_2
        {
            get => _AttachmentType2;
            set => _AttachmentType2 = value;
        }

        /// <summary>
        /// The Bind Exclude attribute on this class keeps MVC model binding from assigning this
        /// property from request values, so it changes only when code sets it.
        /// </summary>
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion

        public String Search()
        {
            return  
            "Exec " + SysDataSP + " "
                + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
                + (EntryID_2.HasValue ? ", @EntryID2 = "
                                      + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
                + (InvoiceRequestQuotesFK_1.HasValue ? ", @InvoiceRequestQuotesFK = " + Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true) + "" : "")
+ (InvoiceRequestQuotesFK_2.HasValue ? ", @InvoiceRequestQuotesFK2 = "
                                      + Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true) + "" : "")
                + (Filename_1 != null ? ", @Filename = " + Utils.valNull(Filename_1, false) + "" : "")
                + (FileSize_1.HasValue ? ", @FileSize = " + Utils.valNull(FileSize_1.ToString(), true) + "" : "")
                + (FileSize_2.HasValue ? ", @FileSize2 = "
                                      + Utils.valNull(FileSize_2.ToString(), true) + "" : "")
                + (MimeType_1 != null ? ", @MimeType = " + Utils.valNull(MimeType_1, false) + "" : "")
                + (Notes_1 != null ? ", @Notes = " + Utils.valNull(Notes_1, false) + "" : "")
                + (AttachmentType_1.HasValue ? ", @AttachmentType = " + Utils.valNull(AttachmentType_1.ToString(), true) + "" : "")
                + (AttachmentType_2.HasValue ? ", @AttachmentType2 = "
                                      + Utils.valNull(AttachmentType_2.ToString(), true) + "" : "");
        }
    }
}
