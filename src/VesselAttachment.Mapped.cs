using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.NetworkInformation;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbVesselAttachment", Schema = "dbo")]
    public partial class VesselAttachment
    {
        private static string _SysDataSP = "spVesselAttachment_SysData";

        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        private Vessel _VesselVesselFK;
        private VesselAttachmentType _VesselAttachmentTypeAttachmentType;
        #endif

        public VesselAttachment() { }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        [Required]
        [Display(Name = "Vessel")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VesselVesselFK")]
        public int VesselFK { get; set; }


        [Required]
        [Display(Name = "Filename")]
        [DataTypeAttribute(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }


        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }


        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }


        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        public string Base64Data { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ");
        }

        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("{", "[").Replace("}", "]").Replace("'", "\"");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            var str = "?"
                + $"EntryID={(EntryID < 1 ? "&" : EntryID.ToString() + "&")}"
                + $"VesselFK={(VesselFK < 1 ? "&" : (!withParents ? VesselFK.ToString() + "&" : "'" + VesselVesselFK.ToStringUrlParameters(withParents) + "'"))}"
                + $"Filename={(string.IsNullOrEmpty(Filename) ? "&" : Filename + "&")}"
                + $"FileSize={(!FileSize.HasValue ? "&" : FileSize.ToString() + "&")}"
                + $"MimeType={(string.IsNullOrEmpty(MimeType) ? "&" : MimeType + "&")}"
                + $"Notes={(string.IsNullOrEmpty(Notes) ? "&" : Notes + "&")}"
                + $"AttachmentType={(!AttachmentType.HasValue ? "&" : (withParents ? "'" + VesselAttachmentTypeAttachmentType.ToStringUrlParameters( withParents) + "'" : AttachmentType.ToString() + "&"))}"
                + $"CreatedBy={(!CreatedBy.HasValue ? "&" : CreatedBy.ToString() + "&")}"
                + $"CreatedOn={(!CreatedOn.HasValue ? "&" : CreatedOn.ToString() + "&")}"
                + $"UpdatedBy={(!UpdatedBy.HasValue ? "&" : UpdatedBy.ToString() + "&")}"
                + $"UpdatedOn={(!UpdatedOn.HasValue ? "&" : UpdatedOn.ToString() + "&")}"
                + $"IsDeleted="
                + $"{IsDeleted}"
                + $"&SysRowVersion="
                + $"{SysRowVersion}&"
                + $"SysRef={(string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")}"
            ;
            return str;
        }

        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        [InverseProperty("VesselAttachmentVesselFKs")]
        [ForeignKey("VesselFK")]
        public virtual Vessel VesselVesselFK { get { return VesselFK < 1 ? null : _VesselVesselFK ?? (_VesselVesselFK = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID=" + VesselFK.ToString()).FirstOrDefault()); } }
        #endif


        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        [ForeignKey("AttachmentType")]
        [InverseProperty("VesselAttachmentAttachmentTypes")]
        public virtual VesselAttachmentType VesselAttachmentTypeAttachmentType { get { return AttachmentType == null ? null : _VesselAttachmentTypeAttachmentType ?? (_VesselAttachmentTypeAttachmentType = DTO.VesselAttachmentType_X("SELECT * FROM tbVesselAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()); } }
        #endif
        
        // The name of the DataBase StoredProcedure that populates the table
        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec [" + SysDataSP + "] " +
                    "@UserFK=" + GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                    ", @SearchText=" + valNull(search) + 
                    ", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ", @RecsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec [" + SysDataSP + "] " +
                    "@UserFK=" + GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                    ", @SearchText=" + valNull(search) + 
                    ", @BookmarkFK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec [" + SysDataSP + "] " +
                    "@UserFK=" + GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                    ", @SearchText=" + valNull(search) + 
                    ", @AfterLkp=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec [" + SysDataSP + "] " +
                    "@UserFK=" + GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                    ", @SearchText=" + valNull(search) + 
                    ", @BeforeLkp=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec [" + SysDataSP + "] " +
                    "@UserFK=" + GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                    ", @SearchText=" + valNull(search) + 
                    ", @AfterLkp=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ;
        }

        #if REPEAT // built in VesselAttachment.TextAndNavigation.cs
        public string _ModelName { get { return "VesselAttachment"; } }
        public string _TableName { get { return "tbVesselAttachment"; } } 
        public string _SelectSQL { get { return "tbVesselAttachment.*"; } }
        #endif
    }

    /// <summary>
    /// Search Filter model
    /// </summary>
    public partial class VesselAttachment_Search
    {

        public VesselAttachment_Search() { }

        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "VesselFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselFK_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "VesselFK")]
        [GenericCompare(CompareToPropertyName = "VesselFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselFK_2 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        #endif


        #if REPEAT // built in VesselAttachment_Search.cs
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }
        #endif


        // The name of the DataBase StoredProcedure that populates the table
        private string _SysDataSP = "spVesselAttachment_SysData";
        #if REPEAT // built in VesselAttachment_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "Exec [" + SysDataSP + "] " +
                    "@UserFK=" + GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID='" + GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1 == null ? "" :
                    ", @EntryID_1=" + valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" :
                    ", @EntryID_2=" + valNull(EntryID_2.ToString(), true)) + (VesselFK_1 == null ? "" :
                    ", @VesselFK_1=" + valNull(VesselFK_1.ToString(), true)) + (VesselFK_2 == null ? "" :
                    ", @VesselFK_2=" + valNull(VesselFK_2.ToString(), true)) + (Filename_1 == null ? "" :
                    ", @Filename_1=" + valNull(Filename_1, false)) + (FileSize_1 == null ? "" :
                    ", @FileSize_1=" + valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" :
                    ", @FileSize_2=" + valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" :
                    ", @MimeType_1=" + valNull(MimeType_1, false)) + (Notes_1 == null ? "" :
                    ", @Notes_1=" + valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" :
                    ", @AttachmentType_1=" + valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" :
                    ", @AttachmentType_2=" + valNull(AttachmentType_2.ToString(), true));
        }
    }
}
