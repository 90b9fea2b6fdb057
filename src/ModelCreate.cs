using System;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using System.IO;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselOwnershipAppnAttachment", Schema = "dbo")]
    public partial class VesselOwnershipAppnAttachment
    {
        //EntryID: Primary Key,Not Null:False
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        //BelongsTo VesselOwnershipAppnFK
        [Display(Name = "Vessel Ownership Appn"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("VesselOwnershipAppnVesselOwnershipAppnFK"), Required]
        public int VesselOwnershipAppnFK { get; set; }

        //Filename: , DataType:varchar, Not Null:True
        [MaxLength(250)]
        [Display(Name = "Filename"), Required, DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        //FileSize: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        //MimeType: , DataType:varchar, Not Null:False
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        //Notes: , DataType:varchar, Not Null:False
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        //BelongsTo AttachmentType
        [Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        //BelongsTo SD_000CreatedBy
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        //CreatedOn: , DataType:smalldatetime, Not Null:False
        [DataType(DataType.Date)]
        [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        //BelongsTo SD_001UpdatedBy
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        //UpdatedOn: , DataType:datetime, Not Null:False
        [Display(Name = "Updated On"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        //IsDeleted: , DataType:bit, Not Null:True
        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        //SysRowVersion: , DataType:timestamp, Not Null:True
        [Display(Name = "Sys Row Version"), HiddenInput()]
        public Int64 SysRowVersion { get; set; }

        //SysRef: , DataType:varchar, Not Null:False
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        private VesselOwnershipAppn _VesselOwnershipAppnVesselOwnershipAppnFK;
        private VesselOwnershipAppnAttachmentType _VesselOwnershipAppnAttachmentTypeAttachmentType;

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("+","%2B").Replace("&", "%26").Replace("?", "");
        }
        #if REPEAT // built in VesselOwnershipAppnAttachmentModels.cs
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("+","%2B").Replace("&", ",").Replace("=", ":").Replace("'", "\"");
        }
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "?" + (EntryID < 1 ? "&EntryID=GUID" : "&EntryID=" + EntryID + "") + (VesselOwnershipAppnFK < 1 ? "" : !withParents ? "&VesselOwnershipAppnFK=" + VesselOwnershipAppnFK + "" : "&VesselOwnershipAppnVesselOwnershipAppnFK=" + VesselOwnershipAppnVesselOwnershipAppnFK.ToStringUrlParameters(withParents) + "") + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "") + (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "") + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "") + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") + (!AttachmentType.HasValue ? "" : withParents ? "&VesselOwnershipAppnAttachmentTypeAttachmentType=" + VesselOwnershipAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + "") + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "") + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "") + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "") + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "") + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") + "";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "");
        }

        public string _ModelName { get { return "VesselOwnershipAppnAttachment"; } }

        public string _TableName { get { return "tbVesselOwnershipAppnAttachment"; } }

        public string _SelectSQL {  get { return "select * from [tbVesselOwnershipAppnAttachment] where EntryID=";} }

        #if REPEAT // built in VesselOwnershipAppnAttachmentModels.cs
        [InverseProperty("VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs"), ForeignKey("VesselOwnershipAppnFK")]
        public virtual VesselOwnershipAppn VesselOwnershipAppnVesselOwnershipAppnFK
        {
            get
            {
                if (VesselOwnershipAppnFK >= 1)
                { return _VesselOwnershipAppnVesselOwnershipAppnFK == null ? _VesselOwnershipAppnVesselOwnershipAppnFK = DTO.VesselOwnershipAppn_X("select * from [tbVesselOwnershipAppn] where EntryID=" + VesselOwnershipAppnFK).FirstOrDefault() : _VesselOwnershipAppnVesselOwnershipAppnFK; }
                else { return null; }            }
        }
        #endif

        #if REPEAT // built in VesselOwnershipAppnAttachmentModels.cs
        [InverseProperty("VesselOwnershipAppnAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual VesselOwnershipAppnAttachmentType VesselOwnershipAppnAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                { return _VesselOwnershipAppnAttachmentTypeAttachmentType == null ? _VesselOwnershipAppnAttachmentTypeAttachmentType = DTO.VesselOwnershipAppnAttachmentType_X("select * from [tbVesselOwnershipAppnAttachmentType] where EntryID=" + AttachmentType).FirstOrDefault() : _VesselOwnershipAppnAttachmentTypeAttachmentType; }
                else { return null; }    }
        }
        #endif

        private static string _sysDataSP = "[system.VesselOwnershipAppnAttachment_data]";

        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @xUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @xNextPage=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @xPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @xUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @xSetFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @xUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @xSetLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @xUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @xSetPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @xUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @xSearch=" + Utils.valNull(search) + ", @xSetNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAppnAttachment_Search
    {
        //EntryID: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        //VesselOwnershipAppnFK: , DataType:int, Not Null:True
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselOwnershipAppnFK")]
        public int? VesselOwnershipAppnFK_1 { get; set; }

        //Filename: , DataType:varchar, Not Null:True
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        //FileSize: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        //MimeType: , DataType:varchar, Not Null:False
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        //Notes: , DataType:varchar, Not Null:False
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        //AttachmentType: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        //EntryID: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        //VesselOwnershipAppnFK: , DataType:int, Not Null:True
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselOwnershipAppnFK"), GenericCompare(CompareToPropertyName = "VesselOwnershipAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VesselOwnershipAppnFK_2 { get; set; }

        //Filename: , DataType:varchar, Not Null:True
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        //FileSize: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize"), GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        //MimeType: , DataType:varchar, Not Null:False
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        //Notes: , DataType:varchar, Not Null:False
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        //AttachmentType: , DataType:int, Not Null:False
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType"), GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        private string _sysDataSP = "[system.VesselOwnershipAppnAttachment_data]";

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in VesselOwnershipAppnAttachmentModels.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @xUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (EntryID_1==null ? "" : ", @xEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + ( EntryID_2==null ? "" : ", @xEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (VesselOwnershipAppnFK_1==null ? "" : ", @xVesselOwnershipAppnFK_1=" + Utils.valNull(VesselOwnershipAppnFK_1.ToString(), true)) + (VesselOwnershipAppnFK_2==null ? "" : ", @xVesselOwnershipAppnFK_2=" + Utils.valNull(VesselOwnershipAppnFK_2.ToString(), true)) + (Filename_1 == null ? "" : ", @xFilename_1=" + Utils.valNull(Filename_1, false)) + (FileSize_1==null ? "" : ", @xFileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2==null ? "" : ", @xFileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ", @xMimeType_1=" + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ", @xNotes_1=" + Utils.valNull(Notes_1, false)) + (AttachmentType_1==null ? "" : ", @xAttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2==null ? "" : ", @xAttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) + "";
        }
        #endif
    }

}
