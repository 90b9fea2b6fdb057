using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbDrivingLicenseAppnAttachment", Schema = "dbo")]
    public partial class DrivingLicenseAppnAttachment
    {

        public DrivingLicenseAppnAttachment()
        {
        }

        private DrivingLicenseAppn _DrivingLicenseAppnDrivingLicenseAppnFK;
        private DrivingLicenseAppnAttachmentType _DrivingLicenseAppnAttachmentTypeAttachmentType;

        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        //*********************************************************************************************
        // ALL: Retrieve all records (with paging info passed)
        //*********************************************************************************************
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + ".Sys_Data_S 'DrivingLicenseAppnAttachment'," + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "," + Utils.GetSessionValue(Sessions.SessionID,"''") + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + ".Sys_Data_S 'DrivingLicenseAppnAttachment'," + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "," + Utils.GetSessionValue(Sessions.SessionID,"''") + "," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + ".Sys_Data_S 'DrivingLicenseAppnAttachment'," + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "," + Utils.GetSessionValue(Sessions.SessionID,"''") + "," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + ".Sys_Data_S 'DrivingLicenseAppnAttachment'," + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "," + Utils.GetSessionValue(Sessions.SessionID,"''") + "," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + ".Sys_Data_S 'DrivingLicenseAppnAttachment'," + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "," + Utils.GetSessionValue(Sessions.SessionID,"''") + "," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Properties
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID{get;set;}

        [ForeignKey("DrivingLicenseAppnDrivingLicenseAppnFK")]
        [Display(Name = "Driving License Appn")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int DrivingLicenseAppnFK{get;set;}

        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [Required]
        [MaxLength(250)]
        public string Filename{get;set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public Nullable<int> FileSize{get;set;}

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType{get;set;}

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes{get;set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public Nullable<int> AttachmentType{get;set;}

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy{get;set;}

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn{get;set;}

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy{get;set;}

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn{get;set;}

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted{get;set;}

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion{get;set;}

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef{get;set;}

        public string Base64Data { get; set; }

        public string _ModelName
        {
            get
            {
                return "DrivingLicenseAppnAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbDrivingLicenseAppnAttachment";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "select d.EntryID,d.DrivingLicenseAppnFK,d.Filename,d.FileSize,d.MimeType,d.Notes,d.AttachmentType,d.CreatedBy,d.CreatedOn,d.UpdatedBy,d.UpdatedOn,d.IsDeleted,d.SysRowVersion,d.SysRef,[DrivingLicenseAppnDrivingLicenseAppnFK].[EntryID] as [EntryID2],[DrivingLicenseAppnDrivingLicenseAppnFK].[Name] as [Name3],[DrivingLicenseAppnDrivingLicenseAppnFK].[IdentityNo] as [IdentityNo4],[DrivingLicenseAppnDrivingLicenseAppnFK].[PassportNo] as [PassportNo5],[DrivingLicenseAppnDrivingLicenseAppnFK].[DrivingLicenseType] as [DrivingLicenseType6],[DrivingLicenseAppnDrivingLicenseAppnFK].[Logo] as [Logo7],[DrivingLicenseAppnDrivingLicenseAppnFK].[LogoFilename] as [LogoFilename8],[DrivingLicenseAppnDrivingLicenseAppnFK].[MimeType] as [MimeType9],[DrivingLicenseAppnDrivingLicenseAppnFK].[LogoFileSize] as [LogoFileSize10],[DrivingLicenseAppnDrivingLicenseAppnFK].[Notes] as [Notes11],[DrivingLicenseAppnDrivingLicenseAppnFK].[CreatedBy] as [CreatedBy12],[DrivingLicenseAppnDrivingLicenseAppnFK].[CreatedOn] as [CreatedOn13],[DrivingLicenseAppnDrivingLicenseAppnFK].[UpdatedBy] as [UpdatedBy14],[DrivingLicenseAppnDrivingLicenseAppnFK].[UpdatedOn] as [UpdatedOn15],[DrivingLicenseAppnDrivingLicenseAppnFK].[IsDeleted] as [IsDeleted16],[DrivingLicenseAppnDrivingLicenseAppnFK].[SysRowVersion] as [SysRowVersion17],[DrivingLicenseAppnDrivingLicenseAppnFK].[SysRef] as [SysRef18],[DrivingLicenseAppnAttachmentTypeAttachmentType].[EntryID] as [EntryID20],[DrivingLicenseAppnAttachmentTypeAttachmentType].[Name] as [Name21] from [dbo].[tbDrivingLicenseAppnAttachment] d Left Join [dbo].[tbDrivingLicenseAppn] [DrivingLicenseAppnDrivingLicenseAppnFK] on [DrivingLicenseAppnDrivingLicenseAppnFK].[EntryID] = d.[DrivingLicenseAppnFK] Left Join [dbo].[tbDrivingLicenseAppnAttachmentType] [DrivingLicenseAppnAttachmentTypeAttachmentType] on [DrivingLicenseAppnAttachmentTypeAttachmentType].[EntryID] = d.[AttachmentType]";
            }
        }
        //*********************************************************************************************
        // ToString(): Convert To URL-encoded parameter text (without parents)
        //*********************************************************************************************
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("[", "%5B").Replace("{", "%7B").Replace("]", "");
        }
        //*********************************************************************************************
        // ToStringJson(): Convert To URL-encoded parameter text
        // Exclude With Parents: Set withParents to false (default is true) to exclude subset with parents
        //*********************************************************************************************
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "%5B").Replace("{", "%7B").Replace("}", "%7D").Replace("<", "%3C").Replace("/", "%2F");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{DrivingLicenseAppnAttachment" + (EntryID < 1 ? "" : "[EntryID]=" + EntryID.ToString() + "") + (DrivingLicenseAppnFK < 1 ? "" : (withParents) ? "{DrivingLicenseAppnDrivingLicenseAppnFK" + DrivingLicenseAppnDrivingLicenseAppnFK.ToStringUrlParameters(withParents) + "}" : "{DrivingLicenseAppnDrivingLicenseAppnFK[EntryID]=" + DrivingLicenseAppnFK.ToString() + "}") + (string.IsNullOrEmpty(Filename) ? "" : "[Filename]=" + Filename + "") + (!FileSize.HasValue ? "" : "[FileSize]=" + FileSize.ToString() + "") + (string.IsNullOrEmpty(MimeType) ? "" : "[MimeType]=" + MimeType + "") + (string.IsNullOrEmpty(Notes) ? "" : "[Notes]=" + Notes + "") + (!AttachmentType.HasValue ? "" : (withParents) ? "{DrivingLicenseAppnAttachmentTypeAttachmentType" + DrivingLicenseAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : "{DrivingLicenseAppnAttachmentTypeAttachmentType[EntryID]=" + AttachmentType.ToString() + "}") + (!CreatedBy.HasValue ? "" : "[CreatedBy]=" + CreatedBy.ToString() + "") + (!CreatedOn.HasValue ? "" : "[CreatedOn]=" + CreatedOn.ToString() + "") + (!UpdatedBy.HasValue ? "" : "[UpdatedBy]=" + UpdatedBy.ToString() + "") + (!UpdatedOn.HasValue ? "" : "[UpdatedOn]=" + UpdatedOn.ToString() + "") + "[IsDeleted]=" + IsDeleted.ToString() + "" + "[SysRowVersion]=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ? "" : "[SysRef]=" + SysRef + "") + "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("]", "");
        }
        //Parents
        #if REPEAT // built in DrivingLicenseAppnAttachment.cs
        [ForeignKey("DrivingLicenseAppnFK")]
        [InverseProperty("DrivingLicenseAppnAttachmentDrivingLicenseAppnFKs")]
        public virtual DrivingLicenseAppn DrivingLicenseAppnDrivingLicenseAppnFK
        {
            get
            {
                //Lazy loading of parent (and parent is a one-to-many relationship)
                return ((DrivingLicenseAppnFK < 1) ? null : ( _DrivingLicenseAppnDrivingLicenseAppnFK ?? ( _DrivingLicenseAppnDrivingLicenseAppnFK = DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE EntryID = " + DrivingLicenseAppnFK.ToString()).FirstOrDefault()) ));
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("DrivingLicenseAppnAttachmentAttachmentTypes")]
        public virtual DrivingLicenseAppnAttachmentType DrivingLicenseAppnAttachmentTypeAttachmentType
        {
            get
            {
                //Lazy loading of parent (and parent is a one-to-many relationship)
                return ((AttachmentType.HasValue) ? ( _DrivingLicenseAppnAttachmentTypeAttachmentType ?? ( _DrivingLicenseAppnAttachmentTypeAttachmentType = DTO.DrivingLicenseAppnAttachmentType_X("SELECT * FROM tbDrivingLicenseAppnAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()) ) : null);
            }
        }
        #endif
    }
}
