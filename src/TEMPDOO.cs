using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
   #region --- VacancyAttachment ---

       #if REPEAT // built in VacancyAttachment.cs
       [Table("tbVacancyAttachment",Schema = "dbo")]
       #endif
    public partial class VacancyAttachment
    {
        public VacancyAttachment()
        {
        }

        #region --- PROPERTIES ---
        [Display(Name = "Entry ID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key]
        [Required]
        public int EntryID { get; set; }

        #if REPEAT // built in VacancyAttachment.cs
        [Display(Name = "Vacancy")]
        [Required]
        public int VacancyFK { get; set; }
        #endif

        #if REPEAT // built in VacancyAttachment.cs
        [Display(Name = "Filename")]
        [StringLength(255, ErrorMessage = "Value for {0} cannot exceed {1} characters.")]
        [Required]
        public string Filename { get; set; }
        #endif

        [Display(Name = "File Size")]
        [Required]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [StringLength(150, ErrorMessage = "Value for {0} cannot exceed {1} characters.")]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [StringLength(4000, ErrorMessage = "Value for {0} cannot exceed {1} characters.")]
        public string Notes { get; set; }

        #if REPEAT // built in VacancyAttachment.cs
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [ScaffoldColumn(true)]
        public long SysRowVersion { get; set; }
        [ScaffoldColumn(true)]
        public string SysRef { get; set; }
        public bool IsDeleted { get; set; }
        #endif
        #endregion --- PROPERTIES ---

        #region --- CLASS PROPERTIES ---
        public string _ModelName
        {
            get { return "VacancyAttachment"; }
        }
        public string _TableName
        {
            get { return "dbo.tbVacancyAttachment"; }
        }
        public string _SelectSQL
        {
            get { return @"
            SELECT
             tbVacancyAttachment.EntryID
            ,tbVacancyAttachment.[VacancyFK]
            ,tbVacancyAttachment.[Filename]
            ,tbVacancyAttachment.[FileSize]
            ,tbVacancyAttachment.[MimeType]
            ,tbVacancyAttachment.[Notes]
            ,tbVacancyAttachment.[AttachmentType]
            ,tbVacancyAttachment.[CreatedBy]
            ,tbVacancyAttachment.[CreatedOn]
            ,tbVacancyAttachment.[UpdatedBy]
            ,tbVacancyAttachment.[UpdatedOn]
            ,tbVacancyAttachment.[IsDeleted]
            ,tbVacancyAttachment.[SysRowVersion]
            ,tbVacancyAttachment.[SysRef]
            FROM dbo.tbVacancyAttachment
            ";
            }
        }
        #endregion --- CLASS PROPERTIES ---

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "; ").Replace("=", ": ").Replace(@"""","");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ";").Replace("=", ":").Replace("\"","\\\"").Replace(";", "\",\"").Replace(":", "\":\"").Replace("{", "{\"").Replace(@"""", @"""}");
        }
        #if REPEAT // built in VacancyAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
             "?EntryID=" + (EntryID >= 1 ? "" + EntryID.ToString() + @"""" : @"""")
             + ((VacancyFK < 1) ? "" : (withParents ? "&VacancyVacancyFK=" + VacancyVacancyFK.ToStringUrlParameters(withParents) + "" : "&VacancyFK=" + VacancyFK.ToString() + @""""))
             + (string.IsNullOrEmpty(Filename) ? "" : "" + "&Filename=" + Filename + @"""")
             + (!FileSize.HasValue ? "" : "" + "&FileSize=" + FileSize.ToString() + @"""")
             + (string.IsNullOrEmpty(MimeType) ? "" : "" + "&MimeType=" + MimeType + @"""")
             + (string.IsNullOrEmpty(Notes) ? "" : "" + "&Notes=" + Notes + @"""")
             + (!AttachmentType.HasValue ? "" : (withParents ? "&VacancyAttachmentTypeAttachmentType=" + VacancyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + @""""))
             + (!CreatedBy.HasValue ? "" : "" + "&CreatedBy=" + CreatedBy.ToString() + @"""")
             + (!CreatedOn.HasValue ? "" : "" + "&CreatedOn=" + CreatedOn.ToString() + @"""")
             + (!UpdatedBy.HasValue ? "" : "" + "&UpdatedBy=" + UpdatedBy.ToString() + @"""")
             + (!UpdatedOn.HasValue ? "" : "" + "&UpdatedOn=" + UpdatedOn.ToString() + @"""")
             + "&IsDeleted=" + IsDeleted.ToString()
             + "&SysRowVersion=" + SysRowVersion.ToString() + @""""
             + (string.IsNullOrEmpty(SysRef) ? "" : "" + "&SysRef=" + SysRef + @"""")
             + ""
            ; 
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
            .Replace("?", "")
            .Replace(@"""", "")
            ;
        }


        #region --- RELATIONS ---
        #if REPEAT // built in VacancyAttachment.cs
        [ForeignKey("VacancyFK")]
        [InverseProperty("VacancyAttachmentVacancyFKs")]
        public virtual Vacancy VacancyVacancyFK
        {
            get
            {
                return VacancyFK >= 1 ? _VacancyVacancyFK ?? (_VacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE tbVacancy.EntryID = " + VacancyFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif
        private Vacancy _VacancyVacancyFK;

        #if REPEAT // built in VacancyAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("VacancyAttachmentAttachmentTypes")]
        public virtual VacancyAttachmentType VacancyAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? _VacancyAttachmentTypeAttachmentType ?? (_VacancyAttachmentTypeAttachmentType = DTO.VacancyAttachmentType_X("SELECT * FROM tbVacancyAttachmentType WHERE tbVacancyAttachmentType.EntryID = " + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif
        private VacancyAttachmentType _VacancyAttachmentTypeAttachmentType;
        #endregion --- RELATIONS ---

        #region --- STATIC DAL ---
        private static string _SysDataSP = "nsp_Search";
        public static string SysDataSP
        {
            private get { return VacancyAttachment._SysDataSP; }
            set { VacancyAttachment._SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\",\"SessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\",\"tak\":\"All\",\"search\":'" + MyCode.Utils.valNull(search) + "\',\"pageNo\":" + pageNo.ToString(CultureInfo.InvariantCulture) + ",\"pageSize\":" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\",\"SessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\",\"tak\":\"RowFirst\",\"search\":'" + MyCode.Utils.valNull(search) + "\',\"id\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\",\"SessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\",\"tak\":\"RowLast\",\"search\":'" + MyCode.Utils.valNull(search) + "\',\"id\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\",\"SessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\",\"tak\":\"RowPrevious\",\"search\":'" + MyCode.Utils.valNull(search) + "\',\"id\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "{\"SysDataSP\":\"" + SysDataSP + "\",\"UserEntryID\":\"" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\",\"SessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\",\"tak\":\"RowNext\",\"search\":'" + MyCode.Utils.valNull(search) + "\',\"id\":" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion --- STATIC DAL ---
    }
#endregion --- VacancyAttachment ---

    #region --- VacancyAttachment_Search ---
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VacancyAttachment_Search
    {
        public VacancyAttachment_Search()
        {
        }
        #region --- SEARCH PROPERTIES ---
        #if REPEAT // built in VacancyAttachment.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VacancyFK_1 { get; set; }
        public int? VacancyFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        #endregion --- SEARCH PROPERTIES ---

        private string _SysDataSP = "nsp_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return "{\"SysDataSP\":\""
            + SysDataSP + @""",""UserEntryID"":"""
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @""",""SessionID"":"""
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + (!EntryID_1.HasValue ? "" : @",""EntryID_1"":""" + MyCode.Utils.valNull(EntryID_1.ToString(),true))
            + (!EntryID_2.HasValue ? "" : @",""EntryID_2"":""" + MyCode.Utils.valNull(EntryID_2.ToString(),true))
            + (!VacancyFK_1.HasValue ? "" : @",""VacancyFK_1"":""" + MyCode.Utils.valNull(VacancyFK_1.ToString(),true))
            + (!VacancyFK_2.HasValue ? "" : @",""VacancyFK_2"":""" + MyCode.Utils.valNull(VacancyFK_2.ToString(),true))
            + (Filename_1 == null ? "" : @",""Filename_1"":""" + MyCode.Utils.valNull(Filename_1,false))
            + (!FileSize_1.HasValue ? "" : @",""FileSize_1"":""" + MyCode.Utils.valNull(FileSize_1.ToString(),true))
            + (!FileSize_2.HasValue ? "" : @",""FileSize_2"":""" + MyCode.Utils.valNull(FileSize_2.ToString(),true))
            + (MimeType_1 == null ? "" : @",""MimeType_1"":""" + MyCode.Utils.valNull(MimeType_1,false))
            + (Notes_1 == null ? "" : @",""Notes_1"":""" + MyCode.Utils.valNull(Notes_1,false))
            + (!AttachmentType_1.HasValue ? "" : @",""AttachmentType_1"":""" + MyCode.Utils.valNull(AttachmentType_1.ToString(),true))
            + (!AttachmentType_2.HasValue ? "" : @",""AttachmentType_2"":""" + MyCode.Utils.valNull(AttachmentType_2.ToString(),true)) + "}"
            ;
        }
    }

    #endregion --- VacancyAttachment_Search ---
}
