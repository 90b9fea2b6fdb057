using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVacancyAttachment", Schema = "dbo")]
    public partial class VacancyAttachment
    {
        #if REPEAT // built in TEMPDOO.cs
        public VacancyAttachment() { }
        static string _SysDataSP = "ERPnet__VacancyAttachments";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP =value; } }
        #endif

        #if REPEAT // built in TEMPDOO.cs
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        #endif

        [ForeignKey("VacancyVacancyFK")]
        [Display(Name = "Vacancy")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VacancyFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]        
        [Required]
        public string Filename { get; set; }

        #if REPEAT // built in TEMPDOO.cs
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        #endif

        #if REPEAT // built in TEMPDOO.cs
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        #endif

        #if REPEAT // built in TEMPDOO.cs
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }        
        #endif

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /*CreatedOn*/
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]        
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /*UpdatedOn*/
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [ForeignKey("VacancyFK")]
        [InverseProperty("VacancyAttachmentVacancyFKs")]
        public virtual Vacancy VacancyVacancyFK
        {
            get
            {
                if (VacancyFK >= 1)
                {
                    return _VacancyVacancyFK ?? (_VacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID = " + VacancyFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        #if REPEAT // built in TEMPDOO.cs
        Vacancy _VacancyVacancyFK;
        #endif
        [ForeignKey("AttachmentType")]
        [InverseProperty("VacancyAttachmentAttachmentTypes")]
        public virtual VacancyAttachmentType VacancyAttachmentTypeAttachmentType
        {
            get
            {
                if ( AttachmentType != null)
                {
                    return _VacancyAttachmentTypeAttachmentType ?? (_VacancyAttachmentTypeAttachmentType = DTO.VacancyAttachmentType_X("SELECT * FROM tbVacancyAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        #if REPEAT // built in TEMPDOO.cs
        VacancyAttachmentType _VacancyAttachmentTypeAttachmentType;
        #endif

        public string Base64Data { get; set; }
        #if REPEAT // built in TEMPDOO.cs
        public string _ModelName { get { return "VacancyAttachment"; } }
        public string _TableName { get { return "tbVacancyAttachment"; } }
        public string _SelectSQL { get { return "select "+ _TableName + ".Entry_ID EntryID, "+ _TableName + ".Vacancy_FK VacancyFK, "+ _TableName + ".Filename Filename, "+ _TableName + ".File_Size FileSize, "+ _TableName + ".Mime_Type MimeType, "+ _TableName + ".Notes Notes, "+ _TableName + ".Attachment_Type AttachmentType, "+ _TableName + ".Created_By CreatedBy, "+ _TableName + ".Created_On CreatedOn, "+ _TableName + ".Updated_By UpdatedBy, "+ _TableName + ".Updated_On UpdatedOn, "+ _TableName + ".Deleted IsDeleted, "+ _TableName + ".SysRowVersion SysRowVersion, "+ _TableName + ".Sys_Ref SysRef from "+ _TableName; } }
        #endif

        #if REPEAT // built in TEMPDOO.cs
        public override string ToString()
		{
            return ToStringUrlParameters().Replace("?", "").Replace("&", "$").Replace("&", "");
        }
        #endif
        // builds the parameters string
        #if REPEAT // built in TEMPDOO.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "$").Replace("EntryID", "entryID").Replace("=", ":").Replace("VacancyFK", "vacancyFK");
        }
        #endif
        // builds the parameters string
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "?"
            + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
            + (VacancyFK < 1 ? "" : withParents ? "VacancyVacancyFK=" + VacancyVacancyFK.ToStringUrlParameters(withParents)+ "&" : "VacancyFK=" + VacancyFK.ToString()+ "&")
            + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
            + (FileSize == null ? "" : "FileSize=" + FileSize.ToString() + "&")
            + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (AttachmentType == null ? "" : withParents ? "AttachmentTypeAttachmentType=" + VacancyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+ "&" : "AttachmentType=" + AttachmentType.ToString()+ "&" )
            + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted="
            + IsDeleted.ToString()
            + "&"
            + "SysRowVersion="
            + SysRowVersion.ToString()
            + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "";
        }
        // builds the parameters string for hyper links
        #if REPEAT // built in TEMPDOO.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&","");
        }
        #endif


        #if REPEAT // built in TEMPDOO.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) //getAll
		{
            return "exec dbo."+ SysDataSP+ " @sysaction = 'all', @sysuser = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+"', @syssession = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @sysordercolumn = " + Utils.valNull(search) + ", @pageno = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
        
        #if REPEAT // built in TEMPDOO.cs
        public static string RowFirst(int id, string search = "") //getFirst
		{
            return "exec dbo."+ SysDataSP+ " @sysaction = 'row.first', @sysuser = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+"', @syssession = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @sysordercolumn = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
        
        #if REPEAT // built in TEMPDOO.cs
        public static string RowLast(int id, string search = "") //getLast
		{
            return "exec dbo."+ SysDataSP+ " @sysaction = 'row.last', @sysuser = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+"', @syssession = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @sysordercolumn = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
        
        #if REPEAT // built in TEMPDOO.cs
        public static string RowPrevious(int id, string search = "") //getPrevious
		{
            return "exec dbo."+ SysDataSP+ " @sysaction = 'row.previous', @sysuser = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+"', @syssession = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @sysordercolumn = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
        
        #if REPEAT // built in TEMPDOO.cs
        public static string RowNext(int id, string search = "") //getNext
		{
            return "exec dbo."+ SysDataSP+ " @sysaction = 'row.next', @sysuser = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+"', @syssession = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @sysordercolumn = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif


    }
    public partial class VacancyAttachment_Search
	{
        #if REPEAT // built in TEMPDOO.cs
        public VacancyAttachment_Search() { }
        string _SysDataSP = "ERPnet__VacancyAttachments";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP =value; } }
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VacancyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VacancyFK_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }        

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VacancyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VacancyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VacancyFK_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }        

        #if REPEAT // built in TEMPDOO.cs
        public string Search()
		{
            return "exec dbo."+ SysDataSP+ " @sysaction = 'all', @sysuser = '"+ Utils.GetSessionValue(Sessions.UserEntryID)+"', @syssession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
                + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
                + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
                + (VacancyFK_1 != null ? ", @VacancyFK_1 = " + Utils.valNull(VacancyFK_1.ToString(), true) + "" : "")
                + (VacancyFK_2 != null ? ", @VacancyFK_2 = " + Utils.valNull(VacancyFK_2.ToString(), true) + "" : "")
                + (Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1.ToString(), false) + "" : "")
                + (FileSize_1 != null ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) + "" : "")
                + (FileSize_2 != null ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) + "" : "")
                + (MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1.ToString(), false) + "" : "")
                + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1.ToString(), false) + "" : "")
                + (AttachmentType_1 != null ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) + "" : "")
                + (AttachmentType_2 != null ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) + "" : "")
                +"";
        }
        #endif
    }
}
