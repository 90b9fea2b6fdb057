/*
 * Maps a noncorporate location attachment row for data annotations and MVC forms, and builds SQL
 * EXEC command text for the procedure named in SysDataSP. The entity class holds the column values
 * and loads its parent location and attachment type on first read through DTO queries, caching
 * each in a private field. ToStringUrlParameters writes the values as one query-string-style text,
 * and ToString, ToStringJson and ToStringUrl reshape that text by plain string replacement. The
 * static helpers and the search class's Search method each start their command with the session
 * user and session id before adding paging, navigation or filter arguments.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;

    /// <summary>
    /// Entity for one attachment row; the Model region holds the mapped columns and the Helpers
    /// region holds the string forms, navigation loaders and command builders.
    /// </summary>
    [Table("tbNoncorporateLocationAttachment", Schema = "dbo")]
    public class NoncorporateLocationAttachment
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? expiry_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? issued_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? noncorporate_location_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string noncorporate_location_name { get; set; }

        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process;
        /// setting SysDataSP changes the procedure used by all later ALL and Row* calls.
        /// </summary>
        private static string _SysDataSP = "webNoncorporateLocationAttachment";

        #region "Model"
        /// <summary>
        /// Assigned by the database on insert; ToStringUrlParameters treats any value below 1 as
        /// unsaved and leaves the ID empty, so a new record gives "?ID=".
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } // INT (Primary key)

        /// <summary>
        /// The ForeignKey attribute names the navigation property that uses this key; a value below
        /// 1 means no parent, which suppresses both the URL parameter and the parent lookup.
        /// </summary>
        [Display(Name = "Noncorporate Location")]
        [Required]
        [ForeignKey("NoncorporateLocationNoncorporateLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int NoncorporateLocationFK { get; set; } // INT

        [Display(Name = "Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; } // VARCHAR(250) (length: 250)

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? FileSize { get; set; } // INT

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; } // VARCHAR(150) (length: 150)

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; } // VARCHAR(50) (length: 50)

        /// <summary>
        /// Null means no type; the navigation property below queries only when this has a value,
        /// and zero counts as a value.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? AttachmentType { get; set; } // INT

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? CreatedBy { get; set; } // INT
        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and editors; ToStringUrlParameters writes
        /// the value with the default DateTime ToString of the current culture.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CreatedOn { get; set; } // DATETIME
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? UpdatedBy { get; set; } // INT
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } // DATETIME

        /// <summary>
        /// Written into ToStringUrlParameters whether true or false, as "True" or "False".
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } // BIT

        /// <summary>
        /// An 8-byte TIMESTAMP held as a long; HiddenInput lets it travel through edit forms, and
        /// it is always written into ToStringUrlParameters, zero included.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } // TIMESTAMP (length: 8)

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } // VARCHAR(150) (length: 150)
        /// <summary>
        /// Not written by ToStringUrlParameters, so none of the string forms carry the file
        /// content.
        /// </summary>
        public string Base64Data { get; set; }
        #endregion

        #region "Helpers"

        public string _ModelName
        {
            get
            {
                return "NoncorporateLocationAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbNoncorporateLocationAttachment";
            }
        }

        /// <summary>
        /// Ends with a trailing comma, so callers must append the remaining procedure arguments
        /// after the user and session parameters.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "dbo.webNoncorporateLocationAttachment_X @_UserFK, @_SessionID,";
            }
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped, otherwise the backslash added for
        /// each quote would be doubled again. Example: EntryID 5, Filename a.pdf, no parent,
        /// IsDeleted false, SysRowVersion 0 gives
        /// "5&amp;Filename=a.pdf&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// </summary>
        public override string ToString()
        {

            return ToStringUrlParameters().Replace(@"\", @"\\").Replace(@"""", @"\""").Replace(@"?ID=", @"");
        }

        /// <summary>
        /// The "?ID=" replacement runs before the "=" replacement, or its "=" would be rewritten
        /// first. For the record above the steps give
        /// ":{5,\"Filename\":a.pdf,\"IsDeleted\":False,\"SysRowVersion\":0, with values left
        /// unquoted. Parents are included by default here, unlike in ToStringUrlParameters.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {

            return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"""", @"\""").Replace(@"?ID=", "\"" + @":{").Replace(@"&", @",\""").Replace(@"=", @"\"":");
        }

        /// <summary>
        /// Fields are written in a fixed order; null numbers, empty strings and a key below 1 are
        /// left out. With withParents, the parent's own parameter text follows the navigation name
        /// directly and replaces the plain key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {

            return (@"?ID=" + (EntryID >= 1 ? EntryID.ToString() + @"" : "")) + (NoncorporateLocationFK < 1 ? "" : withParents ? @"&NoncorporateLocationNoncorporateLocationFK" + NoncorporateLocationNoncorporateLocationFK.ToStringUrlParameters(withParents) + @"" : @"&NoncorporateLocationFK=" + NoncorporateLocationFK.ToString() + @"") + (string.IsNullOrEmpty(Filename) ? "" : @"&Filename=" + Filename + @"") + (FileSize == null ? "" : @"&FileSize=" + FileSize.ToString() + @"") + (string.IsNullOrEmpty(MimeType) ? "" : @"&MimeType=" + MimeType + @"") + (string.IsNullOrEmpty(Notes) ? "" : @"&Notes=" + Notes + @"") + (AttachmentType == null ? "" : withParents ? @"&NoncorporateLocationAttachmentTypeAttachmentType" + NoncorporateLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"" : @"&AttachmentType=" + AttachmentType.ToString() + @"") + (CreatedBy == null ? "" : @"&CreatedBy=" + CreatedBy.ToString() + @"") + (CreatedOn == null ? "" : @"&CreatedOn=" + CreatedOn.ToString() + @"") + (UpdatedBy == null ? "" : @"&UpdatedBy=" + UpdatedBy.ToString() + @"") + (UpdatedOn == null ? "" : @"&UpdatedOn=" + UpdatedOn.ToString() + @"") + (@"&IsDeleted=") + IsDeleted.ToString() + (@"&SysRowVersion=") + SysRowVersion.ToString() + @"" + (string.IsNullOrEmpty(SysRef) ? "" : @"&SysRef=" + SysRef + @"") + @"";
        }

        /// <summary>
        /// Removes "?ID=", every "&amp;" and every double quote but keeps the "=" signs. The record
        /// above becomes "5Filename=a.pdfIsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {

            return ToStringUrlParameters().Replace(@"?ID=", "").Replace(@"&", @"").Replace(@"""", "");
        }


        /// <summary>
        /// Read-only navigation with no setter; the value comes only from the lookup in the getter.
        /// </summary>
        [ForeignKey("NoncorporateLocationFK")]
        [InverseProperty("NoncorporateLocationAttachmentNoncorporateLocationFKs")]
        public virtual NoncorporateLocation NoncorporateLocationNoncorporateLocationFK
        {
            get
            {

                // The assignment stores the result in the cache, so later reads skip the query; a
                // lookup that finds nothing stores null and the next read queries again. The cache
                // is not cleared when NoncorporateLocationFK changes, so a later read returns the
                // object loaded first. FK 7 runs "SELECT * FROM tbNoncorporateLocation WHERE
                // EntryID = 7".
                return NoncorporateLocationFK >= 1 ? _NoncorporateLocationNoncorporateLocationFK = _NoncorporateLocationNoncorporateLocationFK ?? DTO.NoncorporateLocation_X("SELECT * FROM tbNoncorporateLocation WHERE EntryID = " + NoncorporateLocationFK).FirstOrDefault() : null;
            }
        }
        NoncorporateLocation _NoncorporateLocationNoncorporateLocationFK;

        /// <summary>
        /// Loaded the same way as the location, except that the guard is HasValue rather than a
        /// value of at least 1, so an AttachmentType of 0 still runs the query.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("NoncorporateLocationAttachmentAttachmentTypes")]
        public virtual NoncorporateLocationAttachmentType NoncorporateLocationAttachmentTypeAttachmentType
        {
            get
            {

                return AttachmentType.HasValue ? _NoncorporateLocationAttachmentTypeAttachmentType = _NoncorporateLocationAttachmentTypeAttachmentType ?? DTO.NoncorporateLocationAttachmentType_X("SELECT * FROM tbNoncorporateLocationAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault() : null;
            }
        }
        NoncorporateLocationAttachmentType _NoncorporateLocationAttachmentTypeAttachmentType;

        /// <summary>
        /// Outside code may set the procedure name but not read it back; the Helpers methods read
        /// it to start each command.
        /// </summary>
        public static string SysDataSP
        {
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
            return @"EXEC " + SysDataSP + @" @_UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @",@_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"''") + @", @_Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", @_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @_UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @",@_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"''") + @", @_Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @_RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @_UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @",@_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"''") + @", @_Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @_RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @_UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @",@_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"''") + @", @_Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @_RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @_UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @",@_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"''") + @", @_Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @_RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }
    /// <summary>
    /// The Bind exclusion keeps MVC model binding from setting SysDataSP from request values; every
    /// other property can be bound from the form.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateLocationAttachment_Search
    {
        /// <summary>
        /// An instance field here, unlike the entity's static one, so changing it affects only this
        /// search object.
        /// </summary>
        private string _SysDataSP = "webNoncorporateLocationAttachment";

        #region "Model"
        /// <summary>
        /// Fields ending in _1 are range starts and fields ending in _2 are range ends; the _2
        /// numeric fields carry a greater-than-or-equal comparison against their _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? EntryID_1 { get; set; } // INT

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        [Display(Name = "NoncorporateLocationFK")]
        public int? NoncorporateLocationFK_1 { get; set; } // INT

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; } // VARCHAR(250) (length: 250)

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? FileSize_1 { get; set; } // INT

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; } // VARCHAR(150) (length: 150)

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } // VARCHAR(50) (length: 50)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; } // INT


        /// <summary>
        /// Declares that EntryID_2 must be greater than or equal to EntryID_1 when validated; the
        /// string _2 fields carry no such comparison.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? EntryID_2 { get; set; } // INT

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        [Display(Name = "NoncorporateLocationFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateLocationFK_2 { get; set; } // INT

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; } // VARCHAR(250) (length: 250)

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; } // INT

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; } // VARCHAR(150) (length: 150)

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } // VARCHAR(50) (length: 50)

        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //only numbers
        public int? AttachmentType_2 { get; set; } // INT

        #endregion

        /// <summary>
        /// Private getter and public setter, as on the entity class, but per instance.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @_UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @",@_SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"''") + (EntryID_1 == null ? "" : @", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : @", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (NoncorporateLocationFK_1 == null ? "" : @", @NoncorporateLocationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationFK_1.ToString(), true)) + (NoncorporateLocationFK_2 == null ? "" : @", @NoncorporateLocationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationFK_2.ToString(), true)) + (Filename_1 == null ? "" : @", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : @", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : @", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : @", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : @", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : @", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : @", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
