namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Security.Claims;
    using System.Web;
    using System.Web.Mvc;

    [Table(@"tbInspectionAttachment", Schema = "dbo")]
    public partial class InspectionAttachment
    {
        public InspectionAttachment()
        {
        }
        private static string _SysDataSP = "spInspectionAttachment_";

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Inspection")]
        [Required()]
        [ForeignKey("InspectionInspectionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int InspectionFK { get; set; }

        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required()]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName { get => "InspectionAttachment"; }
        public string _TableName { get => "tbInspectionAttachment"; }
        public string _SelectSQL { get => "spInspectionAttachment_Select"; }

        public override string ToString() => ToStringUrlParameters().Replace("<b>", "«").Replace("</b>", "?").Replace("&", "");

        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
            .Replace("<b>", "«")
            .Replace("</b>", "?")
            .Replace("<br/>", "<span>, <span>")
            .Replace("\r", "")
            .Replace("\n", "<br>");

        public string ToStringUrlParameters(bool withParents = false) => "?" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
            (InspectionFK < 1 ? "" : withParents ? "InspectionInspectionFK=" + InspectionInspectionFK.ToStringUrlParameters(withParents) + "&" : "InspectionFK=" + InspectionFK + "&") +
            (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
            (FileSize == null ? "" : "FileSize=" + FileSize + "&") +
            (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
            (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
            (AttachmentType == null ? "" : withParents ? "InspectionAttachmentTypeAttachmentType=" + InspectionAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&") +
            (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
            "IsDeleted=" + IsDeleted + "&" +
            "SysRowVersion=" + SysRowVersion + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "amp;";


        #if REPEAT // built in InspectionAttachment.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("amp;", "").Replace("&", "");
        #endif


        #if REPEAT // built in InspectionAttachment.cs
        [InverseProperty("InspectionAttachmentInspectionFKs")]
        [ForeignKey("InspectionFK")]
        public virtual Inspection InspectionInspectionFK { get => InspectionFK < 1 ? null : _Inspection != null ? _Inspection : _Inspection = DTO.Inspection_X($"@EntryID={InspectionFK}").FirstOrDefault(); }
        #endif

        private Inspection _Inspection { get; set; }


        #if REPEAT // built in InspectionAttachment.cs
        [InverseProperty("InspectionAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual InspectionAttachmentType InspectionAttachmentTypeAttachmentType { get => AttachmentType == null ? null : _InspectionAttachmentType != null ? _InspectionAttachmentType : _InspectionAttachmentType = DTO.InspectionAttachmentType_X($"@EntryID={AttachmentType}").FirstOrDefault(); }
        #endif

        private InspectionAttachmentType _InspectionAttachmentType { get; set; }
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #if REPEAT // built in InspectionAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            "EXEC " + InspectionAttachment.SysDataSP + "List @UserFK=" + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + ",@Session='" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        public static string RowFirst(int id, string search = "") =>
            "EXEC " + InspectionAttachment.SysDataSP + "List @UserFK=" + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + ",@Session='" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "',@Search=" + Utils.valNull(search) + ",@PageNo=1,@PageSize=1,@OrderBy='EntryID ASC',@Previous=1,@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        public static string RowLast(int id, string search = "") =>
            "EXEC " + InspectionAttachment.SysDataSP + "List @UserFK=" + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + ",@Session='" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "',@Search=" + Utils.valNull(search) + ",@PageNo=1,@PageSize=1,@OrderBy='EntryID DESC',@Previous=1,@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        public static string RowPrevious(int id, string search = "") =>
            "EXEC " + InspectionAttachment.SysDataSP + "List @UserFK=" + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + ",@Session='" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "',@Search=" + Utils.valNull(search) + ",@PageNo=1,@PageSize=1,@OrderBy='EntryID DESC',@Previous=1,@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        public static string RowNext(int id, string search = "") =>
            "EXEC " + InspectionAttachment.SysDataSP + "List @UserFK=" + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + ",@Session='" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "',@Search=" + Utils.valNull(search) + ",@PageNo=1,@PageSize=1,@OrderBy='EntryID ASC',@Next=1,@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        #endif
    }
}
