/*
 * Maps one attachment row of tbNoncorporateQualificationAttachment for MVC forms and Entity
 * Framework, and builds exec statements for a generic search stored procedure. Validation and
 * display attributes drive the forms. Parent records load on demand through getters that query by
 * key and cache the result. Three serializers all build on ToStringUrlParameters, and only
 * ToStringJson includes parents by default, which can trigger those loads. A companion search
 * class holds start and end bounds and passes only the bounds that are set to the same procedure,
 * together with the user and session values read when the string is built.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity bound to the dbo table; the attributes below serve both EF column mapping and MVC
    /// validation and labels.
    /// </summary>
    [Table("tbNoncorporateQualificationAttachment", Schema = "dbo")]
    public class NoncorporateQualificationAttachment
    {
        public NoncorporateQualificationAttachment()
        {

        }

        /// <summary>
        /// Name of the procedure that every static SQL builder below execs. It is static, so
        /// assigning it changes the result of later ALL and Row* calls for all instances. Its
        /// getter is private, so outside code can set it but not read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sqrysys2Generic_Search";
        #region Properties
        
        
        /// <summary>
        /// Filled by the database identity on insert. ToStringUrlParameters skips it while below 1,
        /// so an unsaved entity with EntryID 0 serializes without it.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 makes the parent getter return null without querying, and it is left out
        /// of the serialized string.
        /// </summary>
        [Display(Name = "Noncorporate Qualification")]
		[ForeignKey("NoncorporateQualificationNoncorporateQualificationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int NoncorporateQualificationFK { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename { get; set; }

        /// <summary>
        /// Null leaves the key out of the serialized string; a value such as 2048 is written as
        /// FileSize=2048.
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        /// <summary>
        /// Optional link to QualificationAttachmentType. Any value, including 0, makes the
        /// navigation getter query for it.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and editing; serialization writes
        /// DateTime's default current-culture text.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Unlike the optional fields, always serialized, as IsDeleted=True or IsDeleted=False.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form input so the value survives a post back; always serialized,
        /// even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        
        #endregion

        #region Base64Data
        /// <summary>
        /// Not written by any of the serializers in this class.
        /// </summary>
        public string Base64Data { get; set; }
        #endregion

        #region db

        public string _ModelName { get { return "NoncorporateQualificationAttachment"; } }
        public string _TableName { get { return "tbNoncorporateQualificationAttachment"; } }
        /// <summary>
        /// The trailing space after the alias m lets a WHERE or ORDER BY clause be appended
        /// directly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT m.* FROM tbNoncorporateQualificationAttachment m "; } }

        #endregion

        #region Extensions

        /// <summary>
        /// Escapes the separators of the parameter string and drops its leading tilde, without
        /// parents. For example, EntryID 5 alone with IsDeleted false gives
        /// EntryID¬eq¬5¬amp¬IsDeleted¬eq¬False¬amp¬SysRowVersion¬eq¬0¬amp¬.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("=", "¬eq¬").Replace("&", "¬amp¬").Replace("~", "");
        }
        /// <summary>
        /// Includes parents by default, so reading it may run the parent queries. It keeps the
        /// tilde marks, including those of nested parents, and also replaces "Qty: ", @ and &lt;
        /// after escaping = and &amp;.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("=", "¬eq¬").Replace("&", "¬amp¬").Replace("Qty: ","Qty_").Replace("@", "¬at¬").Replace("<","¬less¬");
        }
        /// <summary>
        /// Starts with a tilde, then appends key=value&amp; for each set field. Ints below 1, nulls
        /// and empty strings are skipped. For example, EntryID 7, FK 3, Filename a.pdf, IsDeleted
        /// false and SysRowVersion 0 give
        /// ~EntryID=7&amp;NoncorporateQualificationFK=3&amp;Filename=a.pdf&amp;IsDeleted=False&amp;SysRowVersion=0&amp;.
        /// With parents, the FK and AttachmentType values are replaced by the parent's own nested
        /// parameter string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"~"
                + (EntryID <1 ? "" :"EntryID=" + EntryID + "&")
                + (NoncorporateQualificationFK <1 ? "" : withParents ? "NoncorporateQualificationFK=" + NoncorporateQualificationNoncorporateQualificationFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateQualificationFK=" + NoncorporateQualificationFK + "&")
                + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
                + (!FileSize.HasValue ? "" : "FileSize=" + FileSize + "&")
                + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes +"&")
                + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + QualificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }
        /// <summary>
        /// Same string as ToStringUrlParameters without parents, minus the tilde.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("~", "");
        }
        #endregion
        #region Parent/Child
        
        #region Parent
        /// <summary>
        /// Returns null without a query when the FK is below 1. Otherwise, on first access it runs
        /// a SELECT by EntryID through DTO.NoncorporateQualification_X and caches the first row. A
        /// null result is not cached, so the query repeats on the next access. A cached parent is
        /// kept even if NoncorporateQualificationFK changes later.
        /// </summary>
        [ForeignKey("NoncorporateQualificationFK")]
        [InverseProperty("NoncorporateQualificationAttachmentNoncorporateQualificationFKs")]
        public virtual NoncorporateQualification NoncorporateQualificationNoncorporateQualificationFK { get { return NoncorporateQualificationFK >= 1 ? noncorporateQualificationNoncorporateQualificationFK ?? (noncorporateQualificationNoncorporateQualificationFK = DTO.NoncorporateQualification_X("SELECT * FROM tbNoncorporateQualification WHERE EntryID=" + NoncorporateQualificationFK).FirstOrDefault()) : null; } } private NoncorporateQualification noncorporateQualificationNoncorporateQualificationFK;

        /// <summary>
        /// Same lazy pattern as the parent above, but keyed on AttachmentType having a value rather
        /// than being at least 1.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("NoncorporateQualificationAttachmentAttachmentTypes")]
        public virtual QualificationAttachmentType QualificationAttachmentTypeAttachmentType { get { return AttachmentType.HasValue ? qualificationAttachmentTypeAttachmentType ?? (qualificationAttachmentTypeAttachmentType = DTO.QualificationAttachmentType_X("SELECT * FROM tbQualificationAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()) : null; } } private QualificationAttachmentType qualificationAttachmentTypeAttachmentType;
        #endregion Parent
        #endregion

        #region SQL queries

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @TableFunction='NoncorporateQualificationAttachment',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',@PageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @TableFunction='NoncorporateQualificationAttachment',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowFirst='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @TableFunction='NoncorporateQualificationAttachment',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowLast='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @TableFunction='NoncorporateQualificationAttachment',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowPrevious='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @TableFunction='NoncorporateQualificationAttachment',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@Search=" + Utils.valNull(search) + ",@RowNext='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        #endregion
    }
    /// <summary>
    /// Bind Exclude keeps MVC model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateQualificationAttachment_Search
    {
        #region DTO / Properties for Search / Reports etc.
        
        /// <summary>
        /// Fields ending in _1 are start bounds and fields ending in _2 are end bounds of a search
        /// range.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "NoncorporateQualificationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateQualificationFK_1 { get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value smaller than EntryID_1, with the error message
        /// shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "NoncorporateQualificationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateQualificationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateQualificationFK_2 { get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Instance setting for Search, separate from the static SysDataSP of the entity class.
        /// </summary>
        public string SysDataSP { private get; set; } = "sqrysys2Generic_Search";
        public string Search()
        {
            return "exec " + SysDataSP + " @TableFunction='NoncorporateQualificationAttachment'"
            + ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!NoncorporateQualificationFK_1.HasValue ? "" : ",@NoncorporateQualificationFK_1=" + Utils.valNull(NoncorporateQualificationFK_1.ToString(), true))
            + (!NoncorporateQualificationFK_2.HasValue ? "" : ",@NoncorporateQualificationFK_2=" + Utils.valNull(NoncorporateQualificationFK_2.ToString(), true))
            + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false))
            + (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
            + (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false))
            + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
            + (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
            + (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
            + "";
        }
        #endregion

    }
}
