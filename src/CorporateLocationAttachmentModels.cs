/*
 * Maps one attachment row of a corporate location for Entity Framework and MVC forms, and builds
 * text forms of a record plus SQL command strings for one stored procedure. ToStringUrlParameters
 * is the single builder; ToString, ToStringJson and ToStringUrl each post-process its output with
 * string replacements. Two read-only navigation properties fetch the parent location and
 * attachment type through DTO queries on first read and keep them in private fields. The static
 * row and page builders and the search class's Search method all produce "exec" text for the same
 * procedure, prefixed with the session user and session id read through Utils.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static System.Convert;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity mapped to dbo.tbCorporateLocationAttachment; the attributes drive both database
    /// mapping and MVC form validation and labels.
    /// </summary>
    [Table("tbCorporateLocationAttachment", Schema = "dbo")]
    public class CorporateLocationAttachment
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? corporate_location_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string corporate_location_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? expiry_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? issued_date { get; set; }


        /// <summary>
        /// The database assigns this value on insert; ToStringUrlParameters treats values below 1
        /// as unset and leaves them out.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
                        
                        
        [Key]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property, not a column; a value below 1
        /// makes that property return null and drops this key from the parameter string.
        /// </summary>
        [Required]
        [Display(Name = "Corporate Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CorporateLocationCorporateLocationFK")]
        public int CorporateLocationFK { get; set; }
        /// <summary>
        /// Required and capped at 250 characters, matching Filename_1 and Filename_2 on the search
        /// model.
        /// </summary>
        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Shown as day, abbreviated month name and four-digit year, in edit inputs as well as
        /// display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden form field so it travels with the record; ToStringUrlParameters
        /// always writes it, even when 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }




        public string _ModelName => "CorporateLocationAttachment";
        public string _TableName => "tbCorporateLocationAttachment";
        /// <summary>
        /// Selection text is the bare table name, not a full query.
        /// </summary>
        public string _SelectSQL => _TableName;
        public override string ToString()
        {
            // Example: EntryID 7, CorporateLocationFK 3, IsDeleted false, SysRowVersion 0, rest
            // null gives
            // "?entryid=7&amp;corporatelocationfk=3&amp;isdeleted=False&amp;sysrowversion=0&amp;&amp;",
            // which these replacements turn into
            // "entryid=7corporatelocationfk=3isdeleted=Falsesysrowversion=0". Any "?" or "&"
            // inside Filename or Notes is removed as well.
            return this.ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true) 
        {
            // Defaults to embedding parent records, so reading this may query the database. The
            // same example becomes
            // "entryid:7,corporatelocationfk:3,isdeleted:False,sysrowversion:0,,"; keys and values
            // stay unquoted, and any "=" or "?" inside a value or a nested parent string is
            // replaced too.
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("&amp;", ",").Replace("{{", "{").Replace("}}", "}");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every included pair ends with the encoded separator "&amp;", which the three
            // formatters above rely on when splitting or stripping.
            string url = "?";

            
            url += (EntryID < 1) ? "" : "entryid=" + EntryID.ToString() + "&amp;";
            // With withParents, the parent location's own parameter string is nested in braces
            // instead of the bare number; reading the navigation property here runs its lookup on
            // first use.
            url += (CorporateLocationFK < 1) ? "" : (withParents) ? "corporatelocationfk={" + this.CorporateLocationCorporateLocationFK.ToStringUrlParameters(withParents) + "}&amp;" : "corporatelocationfk=" + CorporateLocationFK.ToString() + "&amp;";
            url += (string.IsNullOrEmpty(Filename)) ? "" : "filename=" + Filename + "&amp;";
            url += (FileSize == null) ? "" : "filesize=" + FileSize.ToString() + "&amp;";
            url += (string.IsNullOrEmpty(MimeType)) ? "" : "mimetype=" + MimeType + "&amp;";
            url += (string.IsNullOrEmpty(Notes)) ? "" : "notes=" + Notes + "&amp;";
            // Unlike the location key, this checks for null rather than below 1, so an
            // AttachmentType of 0 is written and, with parents, looked up.
            url += (AttachmentType == null) ? "" : (withParents) ? "attachmenttype={" + this.CorporateLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&amp;" : "attachmenttype=" + AttachmentType.ToString() + "&amp;";
            url += (CreatedBy == null) ? "" : "createdby=" + CreatedBy.ToString() + "&amp;";
            // Nullable DateTime.ToString uses the current culture, so the text of both date pairs
            // depends on the server's culture settings.
            url += (CreatedOn == null) ? "" : "createdon=" + CreatedOn.ToString() + "&amp;";
            url += (UpdatedBy == null) ? "" : "updatedby=" + UpdatedBy.ToString() + "&amp;";
            url += (UpdatedOn == null) ? "" : "updatedon=" + UpdatedOn.ToString() + "&amp;";
            // IsDeleted is always written, as "True" or "False", so the string is never empty
            // after the "?".
            url += "isdeleted=";
            url += IsDeleted.ToString();
            url += "&amp;";
            url += "sysrowversion=";
            url += SysRowVersion.ToString();
            url += "&amp;";
            url += (string.IsNullOrEmpty(SysRef)) ? "" : "sysref=" + SysRef + "&amp;";
                                    // This unconditional separator means the result always ends
                                    // with two "&amp;" in a row, which ToStringJson turns into a
                                    // trailing ",,".
                                    url += "&amp;";


            return url;
        }
        public string ToStringUrl()
        {
            // Same result as ToString for ordinary values: "?" removed, encoded separators dropped
            // entirely, then any remaining "&" removed.
            return this.ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }
        [InverseProperty("CorporateLocationAttachmentCorporateLocationFKs")]
        [ForeignKey("CorporateLocationFK")]
        public virtual CorporateLocation CorporateLocationCorporateLocationFK
        {
            get
            {
                // Returns null for keys below 1; otherwise the first read runs the query through
                // DTO.CorporateLocation_X and stores the first row. If no row matches, null is
                // stored and the query runs again on the next read; a found row is kept even if
                // CorporateLocationFK later changes.
                return (CorporateLocationFK < 1) ? null : (_CorporateLocationCorporateLocationFK == null) ? _CorporateLocationCorporateLocationFK = DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE EntryID = " + CorporateLocationFK.ToString()).FirstOrDefault() : _CorporateLocationCorporateLocationFK;				
            }
        }

        /// <summary>
        /// Holds the location found by the navigation property; no other code shown sets it.
        /// </summary>
        private CorporateLocation _CorporateLocationCorporateLocationFK;
        [InverseProperty("CorporateLocationAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual CorporateLocationAttachmentType CorporateLocationAttachmentTypeAttachmentType
        {
            get
            {
                // Same pattern keyed on AttachmentType: null gives null, any other value queries
                // tbCorporateLocationAttachmentType once and keeps a found row.
                return (AttachmentType == null) ? null : (_CorporateLocationAttachmentTypeAttachmentType == null) ? _CorporateLocationAttachmentTypeAttachmentType = DTO.CorporateLocationAttachmentType_X("SELECT * FROM tbCorporateLocationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault() : _CorporateLocationAttachmentTypeAttachmentType;				
            }
        }

        private CorporateLocationAttachmentType _CorporateLocationAttachmentTypeAttachmentType;


        /// <summary>
        /// Static, so one assignment changes the procedure name for every later command built by
        /// this class, across all instances and requests.
        /// </summary>
        private static String _SysDataSP = "[dbo].[WEB_tbCorporateLocationAttachment]";
        public static String SysDataSP
        {
            // Readable only inside the class, so callers can redirect the procedure but not read
            // it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            // The caller executes the returned text. Both session values are read with "1" passed
            // as the fallback argument; the search text goes through Utils.valNull and numbers use
            // invariant culture, so pageNo 2 and pageSize 25 end the command with "@PageNo=2,
            // @PageSize=25".
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @UserSession='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static String RowFirst(int id, string search = "")
        {
            // The four row builders differ only in the ID parameter they pass (@FirstID, @LastID,
            // @PreviousID, @NextID); choosing the row relative to id is left to the stored
            // procedure.
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @UserSession='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search) + ", @FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static String RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @UserSession='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search) + ", @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static String RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @UserSession='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search) + ", @PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static String RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @UserSession='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @Search=" + Utils.valNull(search) + ", @NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }

    /// <summary>
    /// Excluding SysDataSP keeps MVC model binding from setting the procedure name from posted
    /// request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CorporateLocationAttachment_Search
    {
        /// <summary>
        /// Fields ending in _1 hold a single value or a range start; fields ending in _2 hold the
        /// range end.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CorporateLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateLocationFK_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        /// <summary>
        /// GenericCompare requires the end value to be greater than or equal to EntryID_1; the same
        /// rule is applied to the other numeric _2 fields below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CorporateLocationFK")]
        [GenericCompare(CompareToPropertyName = "CorporateLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateLocationFK_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// An instance field here, so unlike the entity's static name, a change affects only this
        /// search object.
        /// </summary>
        private String _SysDataSP = "[dbo].[WEB_tbCorporateLocationAttachment]";
        public String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // A parameter is appended only when its field is set: numbers are passed through
            // Utils.valNull with true, text through Utils.valNull alone, and an empty but non-null
            // string still adds its parameter. With EntryID_1 5 and EntryID_2 9, only ",
            // @EntryID=" and ", @EntryID_2=" with Utils.valNull of "5" and "9" follow the session
            // prefix.
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @UserSession='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'" + ((EntryID_1.HasValue) ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") + ((EntryID_2.HasValue) ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + ((CorporateLocationFK_1.HasValue) ? ", @CorporateLocationFK=" + Utils.valNull(CorporateLocationFK_1.ToString(), true) : "") + ((CorporateLocationFK_2.HasValue) ? ", @CorporateLocationFK_2=" + Utils.valNull(CorporateLocationFK_2.ToString(), true) : "") + ((Filename_1 != null) ? ", @Filename=" + Utils.valNull(Filename_1) : "") + ((FileSize_1.HasValue) ? ", @FileSize=" + Utils.valNull(FileSize_1.ToString(), true) : "") + ((FileSize_2.HasValue) ? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "") + ((MimeType_1 != null) ? ", @MimeType=" + Utils.valNull(MimeType_1) : "") + ((Notes_1 != null) ? ", @Notes=" + Utils.valNull(Notes_1) : "") + ((AttachmentType_1.HasValue) ? ", @AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true) : "") + ((AttachmentType_2.HasValue) ? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
    }
}
