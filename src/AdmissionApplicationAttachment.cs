/*
 * Maps rows of the dbo.tbAdmissionApplicationAttachment table to an attachment model with
 * validation and display attributes, and renders its fields as key=value text. It loads the parent
 * application and attachment-type records on first access through DTO query helpers, and caches
 * each once it is found. It also builds EXEC command strings for a data procedure, named by
 * SysDataSP (default "sp_Data"), to page, step between rows and search. A separate search class
 * holds start/end criteria and turns them into the same kind of call, with its arguments in a
 * fixed positional order.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbAdmissionApplicationAttachment", Schema = "dbo")]
    public class AdmissionApplicationAttachment
    {
        /// <summary>
        /// Identity key set by the database; a value below 1 is treated as unsaved, so
        /// ToStringUrlParameters leaves the EntryID pair out.
        /// </summary>
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        /// <summary>
        /// A value below 1 means no parent: the navigation property then returns null without
        /// querying, and serialization skips the field.
        /// </summary>
        [Display(Name = "Admission Application")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("AdmissionApplicationAdmissionApplicationFK")]
        public int AdmissionApplicationFK { get; set; }
        
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        public string Filename { get; set; }
        
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }
        
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        
        /// <summary>
        /// IsDeleted and SysRowVersion are the only fields ToStringUrlParameters always writes,
        /// even at their default values.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        [Display(Name="Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        
        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        public string _ModelName { get { return "AdmissionApplicationAttachment"; } }
        public string _TableName { get { return "tbAdmissionApplicationAttachment"; } }
        public string _SelectSQL { get { return @"
";} }

        /// <summary>
        /// Strips the separators from the parameter string, so pairs run together; EntryID 5,
        /// Filename "a.pdf", IsDeleted false and SysRowVersion 1 give
        /// "EntryID=5Filename=a.pdfIsDeleted=FalseSysRowVersion=1".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#","").Replace("&","");
        }

        /// <summary>
        /// Includes parents by default and turns each "&amp;" into a line break and "=" into ":",
        /// so the example above becomes lines such as "EntryID:5". The replacements also hit field
        /// values, so a Notes text holding "=" or "&amp;" comes out altered.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("#", "").Replace("=", ":").Replace("&", "\r\n").Replace("~~", "");
        }

        /// <summary>
        /// Builds "?#" + pairs + "#", adding each optional field only when it is set. With
        /// withParents true, the parent's own serialization is embedded and closed by "~~" in place
        /// of the raw key, and withParents is passed down. Dates are rendered by DateTime's default
        /// culture-dependent ToString, not by the dd-MMM-yyyy display format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "#EntryID=" + EntryID + "&")
                + (AdmissionApplicationFK < 1 ? "" : !withParents ? "AdmissionApplicationFK=" + AdmissionApplicationFK + "&" : "AdmissionApplicationAdmissionApplicationFK=" + AdmissionApplicationAdmissionApplicationFK.ToStringUrlParameters(withParents) + "~~")
                + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
                + (!FileSize.HasValue ? "" : "FileSize=" + FileSize + "&")
                + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentTypeAttachmentType=" + AdmissionApplicationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "~~&" : "AttachmentType=" + AttachmentType + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "#" 
            ;
        }

        /// <summary>
        /// Returns the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#", "").Replace("&", "");
        }

        /// <summary>
        /// Caches the parent once loaded; a null lookup result is not stored, so the query repeats
        /// on each access until a row is found.
        /// </summary>
        private ErpWeb.Services.Models.AdmissionApplication _AdmissionApplicationAdmissionApplicationFK;
        [ForeignKey("AdmissionApplicationFK")]
        [InverseProperty("AdmissionApplicationAttachmentAdmissionApplicationFKs")]
        public virtual ErpWeb.Services.Models.AdmissionApplication AdmissionApplicationAdmissionApplicationFK
        {
            get
            {
                // Queries tbAdmissionApplication by EntryID only when the key is 1 or more, and
                // takes the first returned row or null.
                return AdmissionApplicationFK < 1 ? null : _AdmissionApplicationAdmissionApplicationFK ?? (_AdmissionApplicationAdmissionApplicationFK = DTO.AdmissionApplication_X("SELECT * FROM tbAdmissionApplication WHERE EntryID = " + AdmissionApplicationFK).FirstOrDefault() );
            }
        }

        private ErpWeb.Services.Models.AdmissionApplicationAttachmentType _AdmissionApplicationAttachmentTypeAttachmentType;
        [ForeignKey("AttachmentType")]
        [InverseProperty("AdmissionApplicationAttachmentAttachmentTypes")]
        public virtual ErpWeb.Services.Models.AdmissionApplicationAttachmentType AdmissionApplicationAttachmentTypeAttachmentType
        {
            get
            {
                // The guard tests only for null, so unlike the application key an AttachmentType
                // of 0 or less still runs the lookup query.
                return AttachmentType == null ? null : _AdmissionApplicationAttachmentTypeAttachmentType ?? (_AdmissionApplicationAttachmentTypeAttachmentType = DTO.AdmissionApplicationAttachmentType_X("SELECT * FROM tbAdmissionApplicationAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault() );
            }
        }

        /// <summary>
        /// Static, so a new value set here applies to every later ALL and Row* call from any
        /// instance or request; only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_Data";

        /// <summary>
        /// Arguments run entity name, session user id, quoted session id, search text, the ALL
        /// keyword, then page number and size in invariant culture; pageNo 2 with the default size
        /// ends the string with ", ALL, 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " AdmissionApplicationAttachment , " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", ALL, " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }


        /// <summary>
        /// Same prefix as ALL, but the last two arguments are the FIRST keyword and the given id
        /// instead of paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " AdmissionApplicationAttachment , " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", FIRST, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Identical to RowFirst except for the LAST keyword.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " AdmissionApplicationAttachment , " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", LAST, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Identical to RowFirst except for the PREVIOUS keyword.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
             return "EXEC " + SysDataSP + " AdmissionApplicationAttachment , " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", PREVIOUS, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Identical to RowFirst except for the NEXT keyword.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " AdmissionApplicationAttachment , " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", NEXT, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
    }
    
    /// <summary>
    /// The Bind exclusion keeps MVC model binding from filling SysDataSP from request data, so the
    /// procedure name cannot come from form or query values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AdmissionApplicationAttachment_Search 
    {
        /// <summary>
        /// Fields ending in _1 hold a range start, and the matching _2 fields hold the end.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="AdmissionApplicationFK")]
        public int? AdmissionApplicationFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value below EntryID_1, for example start 10 with end 5.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="EntryID_1")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Same end-not-below-start rule as the EntryID range, applied to the application key.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="AdmissionApplicationFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="AdmissionApplicationFK_1")]
        public int? AdmissionApplicationFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_2 { get; set; }

        /// <summary>
        /// Same end-not-below-start rule, applied to the file size range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="FileSize")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="FileSize_1")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Same end-not-below-start rule, applied to the attachment type range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="AttachmentType")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="AttachmentType_1")]
        public int? AttachmentType_2 { get; set; }

                /// <summary>
                /// An instance value kept apart from the static
                /// AdmissionApplicationAttachment.SysDataSP, so setting either one leaves the other
                /// unchanged.
                /// </summary>
                public string SysDataSP { private get; set; } = "sp_Data";
        /// <summary>
        /// Arguments are positional: EntryID start/end, application key start/end, Filename,
        /// FileSize start/end, MimeType, Notes, AttachmentType start/end. Reordering lines shifts
        /// every later value into another slot. Numbers pass true and text passes false as the
        /// second valNull argument, and an unset nullable field reaches valNull as null; EntryID_1
        /// = 10 with no end sends "10" and then valNull(null, true).
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " AdmissionApplicationAttachment , " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                + 					", " + Utils.valNull(EntryID_1?.ToString(), true)
					+ 					", " + Utils.valNull(EntryID_2?.ToString(), true)
					+ 					", " + Utils.valNull(AdmissionApplicationFK_1?.ToString(), true)
					+ 					", " + Utils.valNull(AdmissionApplicationFK_2?.ToString(), true)
					+ 					", " + Utils.valNull(Filename_1?.ToString(), false)
					+ 					", " + Utils.valNull(FileSize_1?.ToString(), true)
					+ 					", " + Utils.valNull(FileSize_2?.ToString(), true)
					+ 					", " + Utils.valNull(MimeType_1?.ToString(), false)
					+ 					", " + Utils.valNull(Notes_1?.ToString(), false)
					+ 					", " + Utils.valNull(AttachmentType_1?.ToString(), true)
					+ 					", " + Utils.valNull(AttachmentType_2?.ToString(), true)
					;
        }
    }

}
