using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    [Table("tbVehiclePlateNumberAppnAttachment", Schema = "dbo")]
    public partial class VehiclePlateNumberAppnAttachment 
    {
        private VehiclePlateNumberAppn _VehiclePlateNumberAppnVehiclePlateNumberAppnFK;
        private VehiclePlateNumberAppnAttachmentType _VehiclePlateNumberAppnAttachmentTypeAttachmentType;

        public VehiclePlateNumberAppnAttachment()
        {
        }
        private static string _SysDataSP = "JobDataAPISP";
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehiclePlateNumberAppnVehiclePlateNumberAppnFK")]
        [Display(Name = "Vehicle Plate Number Appn")]
        [Required]
        public int VehiclePlateNumberAppnFK { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }

        #region info
        public string _ModelName
        {
            get { return "VehiclePlateNumberAppnAttachment"; }
        }
        public string _TableName
        {
            get { return "VehiclePlateNumberAppnAttachment"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT \"EntryID\", \"VehiclePlateNumberAppnFK\", \"Filename\", \"FileSize\", \"MimeType\", \"Notes\", \"AttachmentType\", \"CreatedBy\", \"CreatedOn\", \"UpdatedBy\", \"UpdatedOn\", \"IsDeleted\", \"SysRowVersion\", \"SysRef\" FROM dbo.\"tbVehiclePlateNumberAppnAttachment\""; }
        }
        #endregion


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",\n").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{'").Replace("&", "'&'").Replace("&", ",\n").Replace("=", "':'").Replace("%7E", "~");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                    (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") +
                    (VehiclePlateNumberAppnFK < 1 ? "": withParents ? "VehiclePlateNumberAppnFK.=" + VehiclePlateNumberAppnVehiclePlateNumberAppnFK.ToStringUrlParameters(withParents) +"~&" : "VehiclePlateNumberAppnFK=" + VehiclePlateNumberAppnFK.ToString() + "&" ) +
                    (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                    (!FileSize.HasValue ? "": "FileSize=" + FileSize.ToString() + "&") +
                    (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                    (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                    (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType.=" + VehiclePlateNumberAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) +"~&" : "AttachmentType=" + AttachmentType.ToString() + "&" ) +
                    (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                    (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                    (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted.ToString() + "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                    "~";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("~", "").Replace("&", "");
        }


        #if REPEAT // built in VehiclePlateNumberAppnAttachment.cs
        [InverseProperty("VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs")]
        [ForeignKey("VehiclePlateNumberAppnFK")]
        public virtual VehiclePlateNumberAppn VehiclePlateNumberAppnVehiclePlateNumberAppnFK
        {
            get
            {
    return VehiclePlateNumberAppnFK < 1? null : _VehiclePlateNumberAppnVehiclePlateNumberAppnFK ?? (_VehiclePlateNumberAppnVehiclePlateNumberAppnFK = DTO.VehiclePlateNumberAppn_X("SELECT * FROM tbVehiclePlateNumberAppn WHERE EntryID=" + VehiclePlateNumberAppnFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehiclePlateNumberAppnAttachmentAttachmentTypes")]
        public virtual VehiclePlateNumberAppnAttachmentType VehiclePlateNumberAppnAttachmentTypeAttachmentType
        {
            get
            {
    return AttachmentType == null? null : _VehiclePlateNumberAppnAttachmentTypeAttachmentType ?? (_VehiclePlateNumberAppnAttachmentTypeAttachmentType = DTO.VehiclePlateNumberAppnAttachmentType_X("SELECT * FROM tbVehiclePlateNumberAppnAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "] " +
                "0," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                "0," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                "0," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                "0," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "] " +
                "0," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehiclePlateNumberAppnAttachment_Search
    {
        public VehiclePlateNumberAppnAttachment_Search()
        {
        }
        private string _SysDataSP = "JobDataAPISP";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VehiclePlateNumberAppnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehiclePlateNumberAppnFK_1 { get; set; }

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

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }


        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehiclePlateNumberAppnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehiclePlateNumberAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehiclePlateNumberAppnFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "EXEC [" + SysDataSP + "] " +
                "0," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
                "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1.HasValue ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (VehiclePlateNumberAppnFK_1.HasValue ? ",@VehiclePlateNumberAppnFK_1=" + MyCode.Utils.valNull(VehiclePlateNumberAppnFK_1.ToString(), true) : "") +
                (VehiclePlateNumberAppnFK_2.HasValue ? ",@VehiclePlateNumberAppnFK_2=" + MyCode.Utils.valNull(VehiclePlateNumberAppnFK_2.ToString(), true) : "") +
                (Filename_1 != null ? ",@Filename_1=" + MyCode.Utils.valNull(Filename_1) : "") +
                (FileSize_1.HasValue ? ",@FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? ",@FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +
                (MimeType_1 != null ? ",@MimeType_1=" + MyCode.Utils.valNull(MimeType_1) : "") +
                (Notes_1 != null ? ",@Notes_1=" + MyCode.Utils.valNull(Notes_1) : "") +
                (AttachmentType_1.HasValue ? ",@AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? ",@AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
    }
}
