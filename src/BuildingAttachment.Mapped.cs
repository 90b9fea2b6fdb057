using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BuildingAttachment_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BuildingFK")]
        public int? BuildingFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }



        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BuildingFK")]
        [GenericCompare(CompareToPropertyName = "BuildingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BuildingFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get; set; } = "BuildingAttachment_SELECT_X";

        #if REPEAT // built in BuildingAttachment_Search.cs
        public string Search()
        {
            return "SELECT * FROM " + this.SysDataSP +
                    " ('" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "','" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    (!this.EntryID_1.HasValue ? "" : "',@EntryID_1 = '" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                    (!this.EntryID_2.HasValue ? "" : "',@EntryID_2 = '" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                    (!this.BuildingFK_1.HasValue ? "" : "',@BuildingFK_1 = '" + Utils.valNull(this.BuildingFK_1.ToString(), true)) +
                    (!this.BuildingFK_2.HasValue ? "" : "',@BuildingFK_2 = '" + Utils.valNull(this.BuildingFK_2.ToString(), true)) +
                    (this.Filename_1 == null ? "" : "',@Filename_1 = '" + Utils.ReplaceQuote(this.Filename_1)) +
                    (!this.FileSize_1.HasValue ? "" : "',@FileSize_1 = '" + Utils.valNull(this.FileSize_1.ToString(), true)) +
                    (!this.FileSize_2.HasValue ? "" : "',@FileSize_2 = '" + Utils.valNull(this.FileSize_2.ToString(), true)) +
                    (this.MimeType_1 == null ? "" : "',@MimeType_1 = '" + Utils.ReplaceQuote(this.MimeType_1)) +
                    (this.Notes_1 == null ? "" : "',@Notes_1 = '" + Utils.ReplaceQuote(this.Notes_1)) +
                    (!this.AttachmentType_1.HasValue ? "" : "',@AttachmentType_1 = '" + Utils.valNull(this.AttachmentType_1.ToString(), true)) +
                    (!this.AttachmentType_2.HasValue ? "" : "',@AttachmentType_2 = '" + Utils.valNull(this.AttachmentType_2.ToString(), true)) + "')";
        }
        #endif
    }

    [Table("tbBuildingAttachment", Schema = "dbo")]
    public partial class BuildingAttachment
    {

        public BuildingAttachment() { }

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Building")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("BuildingBuildingFK")]
        public int BuildingFK { get; set; }

        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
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

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName { get { return "BuildingAttachment"; } }

        public string _TableName { get { return "tbBuildingAttachment"; } }

        public string _SelectSQL
        {
            get { return "SELECT * FROM tbBuildingAttachment WHERE EntryId = "; }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "%26").Replace("?", "%3F").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("&", "%26")
                .Replace("?", "%3F")
                .Replace("'", "|*|")
                .Replace(":", "#)#")
                .Replace("/", "#!#");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                ((this.EntryID < 1 ? "EntryID=0" : "EntryID=" + this.EntryID.ToString()) + "&") +
                (this.BuildingFK < 1 ? "" : withParents ? "Building=[" + this.BuildingBuildingFK.ToStringUrlParameters(withParents) + "]" + "&" : "AttachmentBuildingFK=" + this.BuildingFK.ToString() + "&") +
                ((string.IsNullOrEmpty(this.Filename) ? "Filename=null" : "Filename=" + this.Filename) + "&") +
                ((!this.FileSize.HasValue ? "FileSize=null" : "FileSize=" + this.FileSize.ToString()) + "&") +
                ((string.IsNullOrEmpty(this.MimeType) ? "MimeType=null" : "MimeType=" + this.MimeType) + "&") +
                ((string.IsNullOrEmpty(this.Notes) ? "Notes=null" : "Notes=" + this.Notes) + "&") +
                (!this.AttachmentType.HasValue ? "" : withParents ? "AttachmentType=[" + this.BuildingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]" + "&" : "AttachmentType=" + this.AttachmentType.ToString() + "&") +
                ((!this.CreatedBy.HasValue ? "CreatedBy=null" : "CreatedBy=" + this.CreatedBy.ToString()) + "&") +
                ((!this.CreatedOn.HasValue ? "CreatedOn=null" : "CreatedOn=" + this.CreatedOn.ToString()) + "&") +
                ((!this.UpdatedBy.HasValue ? "UpdatedBy=null" : "UpdatedBy=" + this.UpdatedBy.ToString()) + "&") +
                ((!this.UpdatedOn.HasValue ? "UpdatedOn=null" : "UpdatedOn=" + this.UpdatedOn.ToString()) + "&") +
                "IsDeleted=" +
                this.IsDeleted +
                "&" +
                "SysRowVersion=" +
                this.SysRowVersion +
                "&" +
                ((string.IsNullOrEmpty(this.SysRef) ? "SysRef=null" : "SysRef=" + this.SysRef) + "&") +
                "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [InverseProperty("BuildingAttachmentBuildingFKs")]
        [ForeignKey("BuildingFK")]
        public virtual Building BuildingBuildingFK
        {
            get
            {
                if (this.BuildingFK >= 1)
                {
                    return this._BuildingBuildingFK ?? (this._BuildingBuildingFK = DTO.Building_X("SELECT * FROM tbBuilding WHERE EntryID =" + this.BuildingFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("BuildingAttachmentAttachmentTypes")]
        public virtual BuildingAttachmentType BuildingAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType.HasValue)
                {
                    return this._BuildingAttachmentTypeAttachmentType ?? (this._BuildingAttachmentTypeAttachmentType = DTO.BuildingAttachmentType_X("SELECT * FROM tbBuildingAttachmentType WHERE EntryId =" + this.AttachmentType.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        private Building _BuildingBuildingFK;

        private BuildingAttachmentType _BuildingAttachmentTypeAttachmentType;

        public static string SysDataSP { private get; set; } = "BuildingAttachment_ALL_X";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP +
                    " ('" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "','" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "',@Search = " + Utils.valNull(search) +
                    ",@PageNo = '" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    "',@PageSize = '" + pageSize.ToString(CultureInfo.InvariantCulture) + "')";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP +
                    " ('" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "','" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "',@Search = " + Utils.valNull(search) +
                    ",@SqlRowFirst = '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP +
                    " ('" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "','" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "',@Search = " + Utils.valNull(search) +
                    ",@SqlRowLast = '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP +
                    " ('" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "','" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "',@Search = " + Utils.valNull(search) +
                    ",@SqlRowPrevious = '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP +
                    " ('" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    "','" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "',@Search = " + Utils.valNull(search) +
                    ",@SqlRowNext = '" + id.ToString(CultureInfo.InvariantCulture) + "')";
        }
    }
}
