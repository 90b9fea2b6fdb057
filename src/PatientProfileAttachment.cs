/*
 * Maps one row of dbo.tbPatientProfileAttachment to an entity that carries validation and display
 * attributes, and lazily loads its patient profile and attachment type parents on first read. It
 * turns its field values into semicolon-separated "name=value" text, which ToString, ToStringJson
 * and ToStringUrl reshape by string replacement. Static helpers build "exec" command text for a
 * configurable stored procedure for paging and row navigation, passing the current session's user
 * id, session id and the table's column list. A companion search class holds start and end bounds
 * per column and builds the same kind of command from only the bounds that are set. No command is
 * run here; callers receive the text.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for one attachment row; the two private fields below cache parents that the
    /// navigation getters load on demand.
    /// </summary>
    [Table("tbPatientProfileAttachment", Schema = "dbo")]
    public class PatientProfileAttachment //PatientProfileAttachment
    {
        /// <summary>
        /// Cache for PatientProfilePatientProfileFK, filled on the first successful lookup and
        /// reused afterwards, even if PatientProfileFK later changes.
        /// </summary>
        private PatientProfile _PatientProfilePatientProfileFK;
        private PatientProfileAttachmentType _PatientProfileAttachmentTypeAttachmentType;

        public PatientProfileAttachment()
        {
        }

        /// <summary>
        /// Identity key assigned by the database; ToStringUrlParameters leaves it out while it is
        /// below 1, as for a new unsaved row.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID{ get; set; }
        
        /// <summary>
        /// Required parent key; a value below 1 counts as unset both in ToStringUrlParameters and
        /// in the lazy PatientProfilePatientProfileFK getter.
        /// </summary>
        [Required]
        [Display(Name = "Patient Profile")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("PatientProfilePatientProfileFK")]
        public int PatientProfileFK{ get; set; }
        
        [Required]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename{ get; set; }
        
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize{ get; set; }
        
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType{ get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes{ get; set; }
        
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType{ get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy{ get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn{ get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy{ get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn{ get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted{ get; set; }
        
        /// <summary>
        /// Hidden in forms; unlike most fields it is always written by ToStringUrlParameters, even
        /// when zero.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion{ get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef{ get; set; }
        
        /// <summary>
        /// Not part of any column list sent to the stored procedure; the literal "&amp;Base64Data"
        /// ending ToStringUrlParameters is removed again by every other formatter.
        /// </summary>
        public string Base64Data { get; set; }
        
        /// <summary>
        /// Fixed model, table and select text, given as properties so callers can read them from
        /// any instance.
        /// </summary>
        public string _ModelName { get { return "PatientProfileAttachment"; } }
        public string _TableName { get { return "tbPatientProfileAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbPatientProfileAttachment"; } }
        
        public override string ToString()
        {
            // Turns parameter text into a query string. Example: EntryID=5, Filename="a.pdf",
            // IsDeleted=false, SysRowVersion=0 gives
            // "?EntryID=5;Filename=a.pdf;IsDeleted=False;SysRowVersion=0;&Base64Data", which
            // becomes "EntryID=5&Filename=a.pdf&IsDeleted=False&SysRowVersion=0&" once ";" becomes
            // "&" and the marker is dropped.
            return ToStringUrlParameters().Replace(";", "&").Replace("?", "").Replace("&Base64Data", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents=true, so parents appear as their own nested parameter text.
            // Replace works on the whole string, so nested "?" and "&Base64Data" go too, and any
            // "=", "&", ";" or "?" inside field values is rewritten as well. The example above
            // becomes "EntryID:5,Filename:a.pdf,IsDeleted:False,SysRowVersion:0,".
            return ToStringUrlParameters(withParents).Replace(";", "&").Replace("?", "").Replace("&Base64Data", "")
                .Replace("=", ":").Replace("&", ",");
        }
        
        /// <summary>
        /// Each field is written as "Name=value;" only when set: strings when not null or empty,
        /// nullable values when not null, the two keys when 1 or more. IsDeleted and SysRowVersion
        /// are always written. With withParents, each foreign key is replaced by the navigation
        /// property name plus the parent's own parameter text, which reads the lazy getters and may
        /// query the database. Dates use the current culture's ToString format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ";") +
                (PatientProfileFK < 1 ? "" : !withParents ? "PatientProfileFK=" + PatientProfileFK.ToString() + ";" : "PatientProfilePatientProfileFK=" +PatientProfilePatientProfileFK.ToStringUrlParameters(withParents) + ";" ) +
                (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + ";") +
                (FileSize == null ? "" : "FileSize=" + FileSize.ToString() + ";") +
                (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + ";") +
                (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + ";") +
                (AttachmentType == null ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() + ";" : "PatientProfileAttachmentTypeAttachmentType=" +PatientProfileAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ";" ) +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + ";") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + ";") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";") +
                ("IsDeleted=" + IsDeleted.ToString()) +
                (";" + "SysRowVersion=" + SysRowVersion.ToString() + ";") +
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ";") +
                "&Base64Data";
        }
        
        /// <summary>
        /// Removes every ";", so fields run together with no separator. The example above becomes
        /// "EntryID=5Filename=a.pdfIsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&Base64Data", "").Replace(";", "");
        }
        
        
        
        /// <summary>
        /// Read-only navigation to the patient profile, loaded through DTO.PatientProfile_X with a
        /// query built from PatientProfileFK.
        /// </summary>
        [ForeignKey("PatientProfileFK")]
        [InverseProperty("PatientProfileAttachmentPatientProfileFKs")]
        public virtual PatientProfile PatientProfilePatientProfileFK
        {
            get { 
                // Keys below 1 return null without querying. When the query finds no row, the
                // cache stays null and the next read queries again.
                if(PatientProfileFK >= 1)
                {
                    // The "??" reuses the cached parent, and the assignment stores the first row
                    // of a fresh lookup.
                    return _PatientProfilePatientProfileFK = (_PatientProfilePatientProfileFK ?? DTO.PatientProfile_X("SELECT * FROM tbPatientProfile WHERE EntryID = " + PatientProfileFK.ToString()).FirstOrDefault());
                } else return null;
            }
        }
        
        /// <summary>
        /// Read-only navigation to the attachment type, loaded the same way through
        /// DTO.PatientProfileAttachmentType_X.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("PatientProfileAttachmentAttachmentTypes")]
        public virtual PatientProfileAttachmentType PatientProfileAttachmentTypeAttachmentType
        {
            get { 
                // Unlike the patient profile getter, this tests only HasValue, so a value of 0 or
                // below still runs a query.
                if(AttachmentType.HasValue)
                {
                    return _PatientProfileAttachmentTypeAttachmentType = (_PatientProfileAttachmentTypeAttachmentType ?? DTO.PatientProfileAttachmentType_X("SELECT * FROM tbPatientProfileAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
                } else return null;
            }
        }
        /// <summary>
        /// Static and shared by ALL and the Row* builders; setting it changes the procedure name in
        /// every later command. Its getter is private, so outside code can set it but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.spz_SysCRUD"; 
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Method='x', @UpdatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @TableName='tbPatientProfileAttachment', @ColumnNameList='EntryID,PatientProfileFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef'"
                    + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Method='r', @UpdatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @TableName='tbPatientProfileAttachment', @ColumnNameList='EntryID,PatientProfileFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef'"
                    + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Method='r', @PageNo=99999999, @PageSize=1, @UpdatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @TableName='tbPatientProfileAttachment', @ColumnNameList='EntryID,PatientProfileFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef'"
                    + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Method='r', @PageSize=1, @UpdatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @TableName='tbPatientProfileAttachment', @ColumnNameList='EntryID,PatientProfileFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef'"
                    + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Same parameters as RowPrevious, given the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Method='r', @PageSize=1, @UpdatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @TableName='tbPatientProfileAttachment', @ColumnNameList='EntryID,PatientProfileFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef'"
                    + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
    }
    
    /// <summary>
    /// Search criteria for the table. The Bind exclusion keeps MVC model binding from filling
    /// SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientProfileAttachment_Search
    {
        /// <summary>
        /// Properties ending in _1 are lower bounds, or the single value for text columns.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1{ get; set; }
        
        [Display(Name = "PatientProfileFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientProfileFK_1{ get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1{ get; set; }
        
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1{ get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1{ get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1{ get; set; }
        
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1{ get; set; }
        
        /// <summary>
        /// Properties ending in _2 are upper bounds. Numeric ones carry a GenericCompare against
        /// the matching _1 property using GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2{ get; set; }
        
        [Display(Name = "PatientProfileFK")]
        [GenericCompare(CompareToPropertyName = "PatientProfileFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientProfileFK_2{ get; set; }
        
        /// <summary>
        /// Search never sends Filename_2, MimeType_2 or Notes_2.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2{ get; set; }
        
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2{ get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2{ get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2{ get; set; }
        
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2{ get; set; }
        /// <summary>
        /// Instance property here, unlike the static one on the entity, so each search object can
        /// name its own procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.spz_SysCRUD"; 
        
        public string Search()
        {
            return "exec " + SysDataSP + " @Method='x', @UpdatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                     + (EntryID_1 != null ? ", @EntryID= " + Utils.valNull(EntryID_1.ToString(), true) : "")
                     + (EntryID_2 != null ? ", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) : "")
                     + (PatientProfileFK_1 != null ? ", @PatientProfileFK= " + Utils.valNull(PatientProfileFK_1.ToString(), true) : "")
                     + (PatientProfileFK_2 != null ? ", @PatientProfileFK_2= " + Utils.valNull(PatientProfileFK_2.ToString(), true) : "")
                     + (Filename_1 != null ? ", @Filename= " + Utils.valNull(Filename_1, false) : "")
                     + (FileSize_1 != null ? ", @FileSize= " + Utils.valNull(FileSize_1.ToString(), true) : "")
                     + (FileSize_2 != null ? ", @FileSize_2= " + Utils.valNull(FileSize_2.ToString(), true) : "")
                     + (MimeType_1 != null ? ", @MimeType= " + Utils.valNull(MimeType_1, false) : "")
                     + (Notes_1 != null ? ", @Notes= " + Utils.valNull(Notes_1, false) : "")
                     + (AttachmentType_1 != null ? ", @AttachmentType= " + Utils.valNull(AttachmentType_1.ToString(), true) : "")
                     + (AttachmentType_2 != null ? ", @AttachmentType_2= " + Utils.valNull(AttachmentType_2.ToString(), true) : "")
                    ;
        }
        
    }
}
