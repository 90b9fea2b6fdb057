using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in MissingVehicleReport_Attachments.cs
    [Table("tbMissingVehicleReportAttachment", Schema = "dbo")]
    #endif
    public partial class MissingVehicleReportAttachment
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Missing Vehicle Report")]
        [ForeignKey("MissingVehicleReportMissingVehicleReportFK")]
        [Required]
        public int MissingVehicleReportFK { get; set; }

        [MaxLength(250)]
        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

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

        public string Base64Data { get; set; }
        #if REPEAT // built in MissingVehicleReport_Attachments.cs
        private MissingVehicleReport _MissingVehicleReportFK;
        private MissingVehicleReportAttachmentType _AttachmentType;
        #endif
        public string _ModelName { get { return GetType().Name; } }
        public string _TableName { get { return "tbMissingVehicleReportAttachment"; } }
        public string _SelectSQL { get { return "select * from " + _TableName + "" + (_ModelName == _TableName ? "1 " : " "); } }
        #if REPEAT // built in MissingVehicleReport_Attachments.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'").Replace("{", "(").Replace(",", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "(").Replace(",", "@").Replace(":", "=").Replace(" ", "~");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID < 1 ? "" : "EntryID='" + EntryID.ToString() + "',")
                + (MissingVehicleReportFK < 1 ? "" : (!withParents ? "MissingVehicleReportFK='" + MissingVehicleReportFK.ToString() + "'," : "MissingVehicleReportMissingVehicleReportFK='" + MissingVehicleReportMissingVehicleReportFK.ToStringUrlParameters(withParents) + "',"))
                + (String.IsNullOrEmpty(Filename) ? "" : "Filename='" + Filename + "',")
                + (FileSize == null ? "" : "FileSize='" + FileSize.ToString() + "',")
                + (String.IsNullOrEmpty(MimeType) ? "" : "MimeType='" + MimeType + "',")
                + (String.IsNullOrEmpty(Notes) ? "" : "Notes='" + Notes + "',")
                + (AttachmentType == null ? "" : (!withParents ? "AttachmentType='" + AttachmentType.ToString() + "'," : "MissingVehicleReportAttachmentTypeAttachmentType='" + MissingVehicleReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "',"))
                + (CreatedBy == null ? "" : "CreatedBy='" + CreatedBy.ToString() + "',")
                + (CreatedOn == null ? "" : "CreatedOn='" + CreatedOn.ToString() + "',")
                + (UpdatedBy == null ? "" : "UpdatedBy='" + UpdatedBy.ToString() + "',")
                + (UpdatedOn == null ? "" : "UpdatedOn='" + UpdatedOn.ToString() + "',")
                + "IsDeleted='" + IsDeleted.ToString() + "',"
                + "SysRowVersion='" + SysRowVersion.ToString() + "',"
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef='" + SysRef + "',")
                + "}";
        }
        #if REPEAT // built in MissingVehicleReport_Attachments.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif
        public static string SysDataSP { private get; set; }
        static MissingVehicleReportAttachment()
        {
            SysDataSP = "SP_GetUserHostPlus";
        }
        #if REPEAT // built in MissingVehicleReport_Attachments.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @paMissingVehicleReportAttachment_Search=N'{" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @paMissingVehicleReportAttachment_Search=N'{" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";row;first;" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @paMissingVehicleReportAttachment_Search=N'{" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";row;last;" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @paMissingVehicleReportAttachment_Search=N'{" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";row;previous;" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @paMissingVehicleReportAttachment_Search=N'{" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ";" + Utils.valNull(search) + ";row;next;" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
        }
        [ForeignKey("MissingVehicleReportFK")]
        [InverseProperty("MissingVehicleReportAttachmentMissingVehicleReportFKs")]
        public virtual MissingVehicleReport MissingVehicleReportMissingVehicleReportFK
        {
            get { return MissingVehicleReportFK < 1 ? null : (_MissingVehicleReportFK ?? (_MissingVehicleReportFK = DTO.MissingVehicleReport_X("SELECT * FROM tbMissingVehicleReport WHERE tbMissingVehicleReport.EntryID=" + MissingVehicleReportFK.ToString()).FirstOrDefault())); }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("MissingVehicleReportAttachmentAttachmentTypes")]
        public virtual MissingVehicleReportAttachmentType MissingVehicleReportAttachmentTypeAttachmentType
        {
            get { return AttachmentType == null ? null : (_AttachmentType ?? (_AttachmentType = DTO.MissingVehicleReportAttachmentType_X("SELECT * FROM tbMissingVehicleReportAttachmentType WHERE tbMissingVehicleReportAttachmentType.EntryID=" + AttachmentType.ToString()).FirstOrDefault())); }
        }
        #endif
    }
}
