using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleInspectionAttachment", Schema = "dbo")]
    public partial class VehicleInspectionAttachment
    {

        public VehicleInspectionAttachment()
        {
        }

        private static string _SysDataSP = "spData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region Variables & Properties 

        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Vehicle Inspection")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehicleInspectionVehicleInspectionFK")]
        public int VehicleInspectionFK { get; set; }

        [Display(Name = "Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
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

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name ="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name="Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion Variables & Properties

        #region Parents

        [ForeignKey("VehicleInspectionFK")]
        [InverseProperty("VehicleInspectionAttachmentVehicleInspectionFKs")]
        public virtual VehicleInspection VehicleInspectionVehicleInspectionFK
        {
            get
            {
                if (VehicleInspectionFK < 1) return null;
                return _VehicleInspectionVehicleInspectionFK ?? (_VehicleInspectionVehicleInspectionFK = DTO.VehicleInspection_X("SELECT * FROM tbVehicleInspection WHERE EntryID = " + VehicleInspectionFK.ToString()).FirstOrDefault());
            }
        }
        private VehicleInspection _VehicleInspectionVehicleInspectionFK { get; set; }
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleInspectionAttachmentAttachmentTypes")]
        public virtual VehicleInspectionAttachmentType VehicleInspectionAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null) return null;
                return _VehicleInspectionAttachmentTypeAttachmentType ?? (_VehicleInspectionAttachmentTypeAttachmentType = DTO.VehicleInspectionAttachmentType_X("SELECT * FROM tbVehicleInspectionAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        private VehicleInspectionAttachmentType _VehicleInspectionAttachmentTypeAttachmentType { get; set; }

        #endregion Parents

        public string Base64Data { get; set; }

        #region Calculated from here - DO NOT EDIT !!!

        public string _ModelName { get { return "VehicleInspectionAttachment"; } }
        public string _TableName { get { return "tbVehicleInspectionAttachment"; } }
        public string _SelectSQL { get { return @"
SELECT [EntryID], [VehicleInspectionFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef]
FROM     [dbo].[tbVehicleInspectionAttachment] 
"; } }
        
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("amp;amp;", "&").Replace("|", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("amp;amp;", "&").Replace("load.null", "null").Replace("\"", "&quot;").Replace("'", @"\'");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"|" +
                (EntryID < 1 ? "" : @"&EntryID=" + EntryID.ToString() + @"|") +
                (VehicleInspectionFK < 1 ? "" : withParents ? @"&VehicleInspectionVehicleInspectionFK=[" + VehicleInspectionVehicleInspectionFK.ToStringUrlParameters(withParents) + @"|]" : @"&VehicleInspectionFK=" + VehicleInspectionFK.ToString() + @"|") +
                (string.IsNullOrEmpty(Filename) ? "" : @"&Filename=" + Filename + @"|") +
                (!FileSize.HasValue ? "" : @"&FileSize=" + FileSize.ToString() + @"|") +
                (string.IsNullOrEmpty(MimeType) ? "" : @"&MimeType=" + MimeType + @"|") +
                (string.IsNullOrEmpty(Notes) ? "" : @"&Notes=" + Notes + @"|") +
                (!AttachmentType.HasValue ? "" : withParents ? @"&VehicleInspectionAttachmentTypeAttachmentType=[" + VehicleInspectionAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"|]" : @"&AttachmentType=" + AttachmentType.ToString() + @"|") +
                (!CreatedBy.HasValue ? "" : @"&CreatedBy=" + CreatedBy.ToString() + @"|") +
                (!CreatedOn.HasValue ? "" : @"&CreatedOn=" + CreatedOn.ToString() + @"|") +
                (!UpdatedBy.HasValue ? "" : @"&UpdatedBy=" + UpdatedBy.ToString() + @"|") +
                (!UpdatedOn.HasValue ? "" : @"&UpdatedOn=" + UpdatedOn.ToString() + @"|") +
                @"&IsDeleted=" + IsDeleted.ToString() + @"|" +
                @"&SysRowVersion=" + SysRowVersion.ToString() + @"|" +
                (string.IsNullOrEmpty(SysRef) ? "" : @"&SysRef=" + SysRef + @"|") +
                @"";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("|", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
    , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
    , @SearchText = " + Utils.valNull(search) + @"
    , @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
    , @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
    , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
    , @SearchText = " + Utils.valNull(search) + @"
    , @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
    , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
    , @SearchText = " + Utils.valNull(search) + @"
    , @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
    , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
    , @SearchText = " + Utils.valNull(search) + @"
    , @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
    , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
    , @SearchText = " + Utils.valNull(search) + @"
    , @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Calculated from here - DO NOT EDIT !!!

    }

    #region VehicleInspectionAttachment_Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleInspectionAttachment_Search
    {
        private string _SysDataSP = "spData";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region Variables & Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "VehicleInspectionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleInspectionFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "VehicleInspectionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleInspectionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleInspectionFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }
        #endregion Variables & Properties

        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
    , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : @"[EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : @") OR (" + @"[EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (VehicleInspectionFK_1 == null ? "" : @") OR (" + @"[VehicleInspectionFK] >= " + Utils.valNull(VehicleInspectionFK_1.ToString(), true)) +
                (VehicleInspectionFK_2 == null ? "" : @") OR (" + @"[VehicleInspectionFK] <= " + Utils.valNull(VehicleInspectionFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : @") OR (" + @"upper( [Filename] ) like N'%' + upper( " + Utils.valNull(Filename_1, false) + @" ) + N'%'") +
                (FileSize_1 == null ? "" : @") OR (" + @"[FileSize] >= " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : @") OR (" + @"[FileSize] <= " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : @") OR (" + @"upper( [MimeType] ) like N'%' + upper( " + Utils.valNull(MimeType_1, false) + @" ) + N'%'") +
                (Notes_1 == null ? "" : @") OR (" + @"upper( [Notes] ) like N'%' + upper( " + Utils.valNull(Notes_1, false) + @" ) + N'%'") +
                (AttachmentType_1 == null ? "" : @") OR (" + @"[AttachmentType] >= " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : @") OR (" + @"[AttachmentType] <= " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
    #endregion VehicleInspectionAttachment_Search
}
