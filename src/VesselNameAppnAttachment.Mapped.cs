using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselNameAppnAttachment", Schema = "dbo")]
    public partial class VesselNameAppnAttachment
    {
        private VesselNameAppn _VesselNameAppnVesselNameAppnFK;
        private VesselNameAppnAttachmentType _VesselNameAppnAttachmentTypeAttachmentType;

        #if REPEAT // built in VesselNameAppnAttachment.cs
        public VesselNameAppnAttachment() { }
        #endif

        /// <summary>
        /// Gets or sets the value of EntryID.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Gets or sets the value of VesselNameAppnFK.
        /// </summary>
        [Display(Name = "Vessel Name Appn")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VesselNameAppnVesselNameAppnFK")]
        public int VesselNameAppnFK { get; set; }

        /// <summary>
        /// Gets or sets the value of Filename.
        /// </summary>
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public String Filename { get; set; }

        /// <summary>
        /// Gets or sets the value of FileSize.
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        /// <summary>
        /// Gets or sets the value of MimeType.
        /// </summary>
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public String MimeType { get; set; }

        /// <summary>
        /// Gets or sets the value of Notes.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes { get; set; }

        /// <summary>
        /// Gets or sets the value of AttachmentType.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        /// <summary>
        /// Gets or sets the value of CreatedBy.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the value of CreatedOn.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the value of UpdatedBy.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the value of UpdatedOn.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets the value of IsDeleted.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the value of SysRowVersion.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Gets or sets the value of SysRef.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        /// <summary>
        /// Gets or sets the value of Base64Data.
        /// </summary>
        public String Base64Data { get; set; }

        /// <summary>
        /// Gets model name.
        /// </summary>
        public string _ModelName
        {
            get { return "VesselNameAppnAttachment"; }
        }

        /// <summary>
        /// Gets table name.
        /// </summary>
        public string _TableName
        {
            get { return "tbVesselNameAppnAttachment"; }
        }


        /// <summary>
        /// Gets select SQL statement.
        /// </summary>
        public string _SelectSQL
        {
            get { return @"SELECT EntryID,VesselNameAppnFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef
                    FROM dbo.tbVesselNameAppnAttachment WHERE 1=1"; }
        }


        /// <summary>
        /// Returns a string that represents this object's URL params.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("EntryID=null&", "").Replace("{ ", "").Replace("&", "");
        }

        /// <summary>
        /// Returns a json string that represents this object's URL params.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("EntryID=null&", "").Replace("{ ", "").Replace("=null, ", "\":null,\"").Replace("=", "\":\"").Replace(", ", "\",\"");
        }

        /// <summary>
        /// Returns a string that represents this object's URL params.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{ " + 
                    (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") + 
                    (VesselNameAppnFK >= 1 ? (withParents ? "VesselNameAppn={" + VesselNameAppnVesselNameAppnFK.ToStringUrlParameters(withParents) + " }&" : "VesselNameAppnFK=" + VesselNameAppnFK.ToString() + "&") : "") +
                    (string.IsNullOrEmpty(Filename) ? "Filename=null&" : "Filename=" + Filename + "&") + 
                    (!FileSize.HasValue ? "FileSize=null&" : "FileSize=" + FileSize.ToString() + "&") + 
                    (string.IsNullOrEmpty(MimeType) ? "MimeType=null&" : "MimeType=" + MimeType + "&") + 
                    (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&") + 
                    (!AttachmentType.HasValue ? "" : (withParents ? "AttachmentType={" + VesselNameAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + " }&" : "AttachmentType=" + AttachmentType.ToString() + "&")) + 
                    (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
                    (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
                    (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
                    (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
                      "IsDeleted=" + IsDeleted.ToString() + "&" + 
                      "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") + 
                    "}";
        }

        /// <summary>
        /// Returns a string that represents this object's URL.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{ ", "").Replace("}", "").Replace("&", "");
        }


        /// <summary>
        /// Gets the value of VesselNameAppnVesselNameAppnFK.
        /// </summary>
        [InverseProperty("VesselNameAppnAttachmentVesselNameAppnFKs")]
        [ForeignKey("VesselNameAppnFK")]

        public virtual VesselNameAppn VesselNameAppnVesselNameAppnFK
        {
            get
            {
                return VesselNameAppnFK >= 1 ? _VesselNameAppnVesselNameAppnFK ?? (_VesselNameAppnVesselNameAppnFK = DTO.VesselNameAppn_X("SELECT * FROM tbVesselNameAppn WHERE EntryID=" + VesselNameAppnFK.ToString()).FirstOrDefault()) : null;
            }
       }

        /// <summary>
        /// Gets the value of VesselNameAppnAttachmentTypeAttachmentType.
        /// </summary>
        [InverseProperty("VesselNameAppnAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]

        public virtual VesselNameAppnAttachmentType VesselNameAppnAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? _VesselNameAppnAttachmentTypeAttachmentType ?? (_VesselNameAppnAttachmentTypeAttachmentType = DTO.VesselNameAppnAttachmentType_X("SELECT * FROM tbVesselNameAppnAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
       }


        static string _SysDataSP = "ErpDataSP.";
        #if REPEAT // built in VesselNameAppnAttachment.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec "+SysDataSP+"VesselNameAppnAttachment_Search @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " ,@Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec "+SysDataSP+"VesselNameAppnAttachment_Search @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " ,@Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec "+SysDataSP+"VesselNameAppnAttachment_Search @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " ,@Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec "+SysDataSP+"VesselNameAppnAttachment_Search @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " ,@Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec "+SysDataSP+"VesselNameAppnAttachment_Search @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " ,@Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }

    public partial class VesselNameAppnAttachment_Search
    {
        /// <summary>
        /// Gets or sets start value for search on EntryID.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Gets or sets start value for search on VesselNameAppnFK.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselNameAppnFK")]
        public int? VesselNameAppnFK_1 { get; set; }

        /// <summary>
        /// Gets or sets start value for search on Filename.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_1 { get; set; }

        /// <summary>
        /// Gets or sets start value for search on FileSize.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// Gets or sets start value for search on MimeType.
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_1 { get; set; }

        /// <summary>
        /// Gets or sets start value for search on Notes.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_1 { get; set; }

        /// <summary>
        /// Gets or sets start value for search on AttachmentType.
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on EntryID.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on VesselNameAppnFK.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselNameAppnFK")]
        [GenericCompare(CompareToPropertyName = "VesselNameAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselNameAppnFK_2 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on Filename.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_2 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on FileSize.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on MimeType.
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_2 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on Notes.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_2 { get; set; }

        /// <summary>
        /// Gets or sets end value for search on AttachmentType.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }


        string _SysDataSP = "ErpDataSP.";
        #if REPEAT // built in VesselNameAppnAttachment.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public String Search()
        {
            return "exec "+SysDataSP+"VesselNameAppnAttachment_Search @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
                    (this.EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "" ) +
                    (this.EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "" ) +
                    (this.VesselNameAppnFK_1.HasValue ? ", @VesselNameAppnFK_1=" + Utils.valNull(this.VesselNameAppnFK_1.ToString(), true) : "" ) +
                    (this.VesselNameAppnFK_2.HasValue ? ", @VesselNameAppnFK_2=" + Utils.valNull(this.VesselNameAppnFK_2.ToString(), true) : "" ) +
                    (this.Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(this.Filename_1, false)) +
                    (this.FileSize_1.HasValue ? ", @FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(), true) : "" ) +
                    (this.FileSize_2.HasValue ? ", @FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(), true) : "" ) +
                    (this.MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(this.MimeType_1, false)) +
                    (this.Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(this.Notes_1, false)) +
                    (this.AttachmentType_1.HasValue ? ", @AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(), true) : "" ) +
                    (this.AttachmentType_2.HasValue ? ", @AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(), true) : "" );
        }
    }

}
