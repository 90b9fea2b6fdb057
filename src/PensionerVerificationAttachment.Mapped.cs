using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
    [Table("tbPensionerVerificationAttachment", Schema = "dbo")]
    public partial class PensionerVerificationAttachment
    {
        private PensionerVerification _PensionerVerificationPensionerVerificationFK;
        private PensionerVerificationAttachmentType _PensionerVerificationAttachmentTypeAttachmentType;

        public PensionerVerificationAttachment()
        {
        }

        [Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [ForeignKey("PensionerVerificationPensionerVerificationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Pensioner Verification"), Required]
        public int PensionerVerificationFK { get; set; }
        [Display(Name = "Filename"), Required, DataType(DataType.MultilineText), MaxLength(250)]
        public string Filename { get; set; }
        [Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes { get; set; }
        [Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version"), System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get { return @"PensionerVerificationAttachment"; }
        }

        public string _TableName
        {
            get { return @"tbPensionerVerificationAttachment"; }
        }

        public string _SelectSQL
        {
            get { return @"SELECT * FROM tbPensionerVerificationAttachment"; }
        }

        /// <summary>
        ///  Get Current Instance and Convert to Url Parameters for HttpGet
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"""", @"'")
                                          .Replace(@"[{", @"{")
                                          .Replace(@",",  @"");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"""",            @"'")
                                                     .Replace(@"[{",            @"{")
                                                     .Replace(@"},",            @"},<i>")
                                                     .Replace(@"}",             @"}</i>")
                                                     .Replace(@",""PensionerVerificationAttachment"":",  @",<i>""Items"":")
                                                     ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
               + @"{"
               + ((EntryID < 1) ? "" :        @"""EntryID"":" + EntryID.ToString() + @",")
               + ((PensionerVerificationFK < 1) ? "" : (withParents ? @"""PensionerVerificationPensionerVerificationFK"":" + PensionerVerificationPensionerVerificationFK.ToStringUrlParameters(withParents) + @",": @"""PensionerVerificationFK"":" + PensionerVerificationFK.ToString() + @","))
               + ((string.IsNullOrEmpty(Filename)) ? "" :      @"""Filename"":""" + Filename + @""",")
               + ((FileSize == null) ? "" :        @"""FileSize"":" + FileSize.ToString() + @",")
               + ((string.IsNullOrEmpty(MimeType)) ? "" :      @"""MimeType"":""" + MimeType + @""",")
               + ((string.IsNullOrEmpty(Notes)) ? "" :      @"""Notes"":""" + Notes + @""",")
               + ((AttachmentType == null) ? "" : (withParents ? @"""PensionerVerificationAttachmentTypeAttachmentType"":" + PensionerVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @",": @"""AttachmentType"":" + AttachmentType.ToString() + @","))
               + ((CreatedBy == null) ? "" :        @"""CreatedBy"":" + CreatedBy.ToString() + @",")
               + ((CreatedOn == null) ? "" :      @"""CreatedOn"":""" + CreatedOn.ToString() + @""",")
               + ((UpdatedBy == null) ? "" :        @"""UpdatedBy"":" + UpdatedBy.ToString() + @",")
               + ((UpdatedOn == null) ? "" :      @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",")
               + @"""IsDeleted"":" + IsDeleted.ToString().ToLower() + @","
               + @"""SysRowVersion"":" + SysRowVersion.ToString() + @","
               + ((string.IsNullOrEmpty(SysRef)) ? "" :       @"""SysRef"":""" + SysRef + @""",")
               + @"}"
            ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"{", "")
                                          .Replace(@"}", "")
                                          .Replace(@",", "");
        }

        #if REPEAT // built in PensionerVerificationAttachment.cs
        [ForeignKey("PensionerVerificationFK"), InverseProperty("PensionerVerificationAttachmentPensionerVerificationFKs")]
        public virtual PensionerVerification PensionerVerificationPensionerVerificationFK
        {
            get { return PensionerVerificationFK < 1 ? null : _PensionerVerificationPensionerVerificationFK?? (_PensionerVerificationPensionerVerificationFK = DTO.PensionerVerification_X(@"SELECT * FROM tbPensionerVerification WHERE EntryID = " + PensionerVerificationFK.ToString()).FirstOrDefault()); } 
        }
        #endif

        #if REPEAT // built in PensionerVerificationAttachment.cs
        [ForeignKey("AttachmentType"), InverseProperty("PensionerVerificationAttachmentAttachmentTypes")]
        public virtual PensionerVerificationAttachmentType PensionerVerificationAttachmentTypeAttachmentType
        {
            get { return AttachmentType == null ? null : _PensionerVerificationAttachmentTypeAttachmentType?? (_PensionerVerificationAttachmentTypeAttachmentType = DTO.PensionerVerificationAttachmentType_X(@"SELECT * FROM tbPensionerVerificationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); } 
        }
        #endif

        //SYS SP TO USE
        private static string _sysDataSP = "tbPensionerVerificationAttachment_Sys";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        //GET ALL
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                         + ""               + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", "
                         + ""               + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,   "0") + ", "
                         + "@Search = N'("  + ErpWeb.Services.MyCode.Utils.valNull(search)     + ")', "
                         + "@PageNo  = "    + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)    + ", "
                         + "@PageSize = "   + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                         ;
        }

        //GET ROW
        public static string RowFirst(int id,   string search = "") 
        {
            return "EXEC " + SysDataSP + " "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,   "0") + ", "
                           + "@Search = N'(" + ErpWeb.Services.MyCode.Utils.valNull(search)     + ")', "
                           + "@RowFirst = "  + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id,     string search = "")  
        {
            return "EXEC " + SysDataSP + " "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,   "0") + ", "
                           + "@Search = N'(" + ErpWeb.Services.MyCode.Utils.valNull(search)     + ")', "
                           + "@RowLast = "   + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")  
        {  
            return "EXEC " + SysDataSP + " "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,   "0") + ", "
                           + "@Search = N'(" + ErpWeb.Services.MyCode.Utils.valNull(search)     + ")', "
                           + "@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id,     string search = "")  
        {
            return "EXEC " + SysDataSP + " "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", "
                           + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,   "0") + ", "
                           + "@Search = N'(" + ErpWeb.Services.MyCode.Utils.valNull(search)     + ")', "
                           + "@RowNext = "   + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }        
    }
}
