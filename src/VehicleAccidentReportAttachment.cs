using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents the VehicleAccidentReportAttachment type
    /// </summary>
    #if REPEAT // built in Company.super.partial.cs
    [Table("tbVehicleAccidentReportAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleAccidentReportAttachment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleAccidentReportAttachment" /> type.
        /// </summary>
        public VehicleAccidentReportAttachment()
        {
        }

        /// <summary>
        /// Gets or sets the EntryID.
        /// </summary>
        /// <value>The EntryID.</value>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Gets or sets the VehicleAccidentReportFK.
        /// </summary>
        /// <value>The VehicleAccidentReportFK.</value>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehicleAccidentReportVehicleAccidentReportFK")]
        [Display(Name = "Vehicle Accident Report")]
        public int VehicleAccidentReportFK { get; set; }

        /// <summary>
        /// Gets or sets the Filename.
        /// </summary>
        /// <value>The Filename.</value>
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        /// <summary>
        /// Gets or sets the FileSize.
        /// </summary>
        /// <value>The FileSize.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        /// <summary>
        /// Gets or sets the MimeType.
        /// </summary>
        /// <value>The MimeType.</value>
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        /// <summary>
        /// Gets or sets the Notes.
        /// </summary>
        /// <value>The Notes.</value>
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the AttachmentType.
        /// </summary>
        /// <value>The AttachmentType.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        /// <value>The CreatedBy.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        /// <value>The CreatedOn.</value>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the UpdatedBy.
        /// </summary>
        /// <value>The UpdatedBy.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the UpdatedOn.
        /// </summary>
        /// <value>The UpdatedOn.</value>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets the IsDeleted.
        /// </summary>
        /// <value>The IsDeleted.</value>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the SysRowVersion.
        /// </summary>
        /// <value>The SysRowVersion.</value>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Gets or sets the SysRef.
        /// </summary>
        /// <value>The SysRef.</value>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get
            {
                return "VehicleAccidentReportAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbVehicleAccidentReportAttachment";
            }
        }


        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [tbVehicleAccidentReportAttachment]";
            }
        }
    
        /// <summary>
        /// return the existing instance as a string, including any child objects.
        /// </summary>
        /// <returns>String.</returns>
        #if REPEAT // built in Company.super.partial.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("&lt;", "<").Replace("=null", "");
        }
        #endif

        /// <summary>
        /// return the existing instance as a JSON string, including any child objects.
        /// </summary>
        /// <returns>String.</returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<").Replace("\"", "\\\"")
                .Replace("\t", "").Replace("\r\n", "\\n");
        }

        /// <summary>
        /// return the existing instance as a string, including any child objects.
        /// </summary>
        /// <returns>String.</returns>
        #if REPEAT // built in Company.super.partial.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "&t=VehicleAccidentReportAttachment" +
                (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "=null" : "")
                + (VehicleAccidentReportFK < 1 ? "" : withParents ? "&VehicleAccidentReportVehicleAccidentReportFK=" + VehicleAccidentReportVehicleAccidentReportFK.ToStringUrlParameters(withParents) + "" : "&VehicleAccidentReportFK=" + VehicleAccidentReportFK.ToString() + "=null")
                + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "=null")
                + (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "=null")
                + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "=null")
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "=null")
                + (!AttachmentType.HasValue ? "" : withParents ? "&VehicleAccidentReportAttachmentTypeAttachmentType=" + VehicleAccidentReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + "=null")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "=null")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "=null")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "=null")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "=null")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "=null"
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "=null")
                + "&Base64Data="
                ;
        }
        #endif

        /// <summary>
        /// return the existing instance as a string, including any child objects.
        /// </summary>
        /// <returns>String.</returns>
        #if REPEAT // built in Company.super.partial.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("Base64Data=", "").Replace("=null", "");
        }
        #endif

        /// <summary>
        /// Gets the cached foreign key object referenced by the property <see cref="VehicleAccidentReportFK" />.
        /// </summary>
        /// <value>The VehicleAccidentReportVehicleAccidentReportFK.</value>
        #if REPEAT // built in Company.super.partial.cs
        [InverseProperty("VehicleAccidentReportAttachmentVehicleAccidentReportFKs")]
        [ForeignKey("VehicleAccidentReportFK")]
        public virtual VehicleAccidentReport VehicleAccidentReportVehicleAccidentReportFK
        {
            get { return VehicleAccidentReportFK < 1 ? null : (_mVehicleAccidentReportVehicleAccidentReportFK ?? (_mVehicleAccidentReportVehicleAccidentReportFK = DTO.VehicleAccidentReport_X("SELECT * FROM tbVehicleAccidentReport WHERE EntryID=" + VehicleAccidentReportFK).FirstOrDefault())) ; }
        }
        #endif
        
        private VehicleAccidentReport _mVehicleAccidentReportVehicleAccidentReportFK; //cache field

        /// <summary>
        /// Gets the cached foreign key object referenced by the property <see cref="AttachmentType" />.
        /// </summary>
        /// <value>The VehicleAccidentReportAttachmentTypeAttachmentType.</value>
        #if REPEAT // built in Company.super.partial.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleAccidentReportAttachmentAttachmentTypes")]
        public virtual VehicleAccidentReportAttachmentType VehicleAccidentReportAttachmentTypeAttachmentType
        {
            get { return AttachmentType.HasValue ? (_mVehicleAccidentReportAttachmentTypeAttachmentType ?? (_mVehicleAccidentReportAttachmentTypeAttachmentType = DTO.VehicleAccidentReportAttachmentType_X("SELECT * FROM tbVehicleAccidentReportAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault())) : null ; }
        }
        #endif
        
        private VehicleAccidentReportAttachmentType _mVehicleAccidentReportAttachmentTypeAttachmentType; //cache field
        #if REPEAT // built in Company.super.partial.cs
        public static string SysDataSP { private get; set; } = "dbo.spGet_VehicleAccidentReportAttachment_2DSearch";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@first=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@previousSibling=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@nextSibling=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
    
    /// <summary>
    /// Represents the VehicleAccidentReportAttachment_Search type
    /// </summary>
    public partial class VehicleAccidentReportAttachment_Search
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleAccidentReportAttachment_Search" /> type.
        /// </summary>
        #if REPEAT // built in Company.super.partial.cs
        public VehicleAccidentReportAttachment_Search()
        {
        }
        #endif
        
        #if REPEAT // built in Company.super.partial.cs
        public string SysDataSP { private get; set; } = "dbo.spGet_VehicleAccidentReportAttachment_2DSearch";
        #endif

        /// <summary>
        /// Gets or sets the EntryID.
        /// </summary>
        /// <value>The EntryID.</value>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Gets or sets the VehicleAccidentReportFK.
        /// </summary>
        /// <value>The VehicleAccidentReportFK.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleAccidentReportFK")]
        public int? VehicleAccidentReportFK_1 { get; set; }

        /// <summary>
        /// Gets or sets the Filename.
        /// </summary>
        /// <value>The Filename.</value>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        /// <summary>
        /// Gets or sets the FileSize.
        /// </summary>
        /// <value>The FileSize.</value>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// Gets or sets the MimeType.
        /// </summary>
        /// <value>The MimeType.</value>
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        /// <summary>
        /// Gets or sets the Notes.
        /// </summary>
        /// <value>The Notes.</value>
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Gets or sets the AttachmentType.
        /// </summary>
        /// <value>The AttachmentType.</value>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// Gets or sets the EntryID2.
        /// </summary>
        /// <value>The EntryID2.</value>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Gets or sets the VehicleAccidentReportFK2.
        /// </summary>
        /// <value>The VehicleAccidentReportFK2.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleAccidentReportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VehicleAccidentReportFK")]
        public int? VehicleAccidentReportFK_2 { get; set; }

        /// <summary>
        /// Gets or sets the Filename2.
        /// </summary>
        /// <value>The Filename2.</value>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        /// <summary>
        /// Gets or sets the FileSize2.
        /// </summary>
        /// <value>The FileSize2.</value>
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        /// <summary>
        /// Gets or sets the MimeType2.
        /// </summary>
        /// <value>The MimeType2.</value>
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        /// <summary>
        /// Gets or sets the Notes2.
        /// </summary>
        /// <value>The Notes2.</value>
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Gets or sets the AttachmentType2.
        /// </summary>
        /// <value>The AttachmentType2.</value>
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }
        
        #if REPEAT // built in Company.super.partial.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!VehicleAccidentReportFK_1.HasValue ? "" : ",@VehicleAccidentReportFK_1=" + Utils.valNull(VehicleAccidentReportFK_1.ToString(), true))
            + (!VehicleAccidentReportFK_2.HasValue ? "" : ",@VehicleAccidentReportFK_2=" + Utils.valNull(VehicleAccidentReportFK_2.ToString(), true))
            + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false))
            + (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
            + (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false))
            + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
            + (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
            + (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
            ;
        }
        #endif
    }
}
