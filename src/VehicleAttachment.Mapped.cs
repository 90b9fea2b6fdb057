using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    // ----------------------------------------
    // Database Model VehicleAttachment
    // ----------------------------------------
    [Table("tbVehicleAttachment", Schema = "dbo")]
    public partial class VehicleAttachment
    {
        // Model Specific
        #if REPEAT // built in VehicleAttachment.cs
        public string _ModelName { get { return "VehicleAttachment"; } }
        public string _TableName { get { return "tbVehicleAttachment"; } }
        public string _SelectSQL { get { return "EntryID, VehicleFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, Base64Data"; } }
        #endif
        
        static string _SysDataSP = "spSys_Data_All";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} '{nameof(VehicleAttachment)}', @UserID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} '{nameof(VehicleAttachment)}', @UserID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search)}, @RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} '{nameof(VehicleAttachment)}', @UserID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search)}, @RowLast={id.ToString(CultureInfo.InvariantCulture)}";
        }
       public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} '{nameof(VehicleAttachment)}', @UserID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search)}, @RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} '{nameof(VehicleAttachment)}', @UserID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search)}, @RowNext={id.ToString(CultureInfo.InvariantCulture)}";
        }

        // ----------------------------------------
        // Data Members
        // ----------------------------------------
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "Id")]
        [Key]       
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "Vehicle")]
        [Required]
        [ForeignKey("VehicleVehicleFK")]
        public int VehicleFK { get; set; }

        [MaxLength(250)] // SS=250
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]       
        [Required]
        public string Filename { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]       
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]  
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]       
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]  
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        // Object Methods
        #if REPEAT // built in VehicleAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(".0000", "").Replace("+00:00", "Z").Replace("''", "");   // Especially for INT(s)/NULL(s) in URL
        }
        #endif

        #if REPEAT // built in VehicleAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(".0000", "").Replace("+00:00", "Z").Replace(":False",":false").Replace(":True",":true").Replace("'","\"");   // Especially for INT(s)/NULL(s) in URL
        }
        #endif
        
        #if REPEAT // built in VehicleAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
           return "" +
                $"EntryID={(EntryID >= 1 ? EntryID.ToString() : "")}" + ", " + 
                (VehicleFK < 1 ? "" : withParents ? "VehicleFK=VehicleVehicleFK="+VehicleVehicleFK.ToStringUrlParameters(withParents)+", " : $"VehicleFK={VehicleFK.ToString()}" + ", ") + 
                $"Filename={(string.IsNullOrEmpty(Filename) ? "null" : $"'{Filename}'")}" + ", " + 
                $"FileSize={(FileSize == null ? "null" : $"{FileSize.ToString()}")}" + ", " + 
                $"MimeType={(string.IsNullOrEmpty(MimeType) ? "null" : $"'{MimeType}'")}" + ", " + 
                $"Notes={(string.IsNullOrEmpty(Notes) ? "" : $"'{Notes}'")}" + ", " + 
                (AttachmentType == null ? "" : withParents ? "AttachmentType=VehicleAttachmentTypeAttachmentType="+VehicleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+", " : $"AttachmentType={AttachmentType.ToString()}" + ", ") + 
                $"CreatedBy={(CreatedBy == null ? "null" : $"{CreatedBy.ToString()}")}" + ", " + 
                $"CreatedOn={(CreatedOn == null ? "null" : $"'{CreatedOn.ToString()}'")}" + ", " + 
                $"UpdatedBy={(UpdatedBy == null ? "null" : $"{UpdatedBy.ToString()}")}" + ", " + 
                $"UpdatedOn={(UpdatedOn == null ? "null" : $"'{UpdatedOn.ToString()}'")}" + ", " + 
                $"IsDeleted={IsDeleted}" + ", " + 
                $"SysRowVersion={SysRowVersion}" + ", " +
                $"SysRef={(string.IsNullOrEmpty(SysRef) ? "null" : $"'{SysRef}'")}";                                    
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("EntryID=", "").Replace("'", "").Replace("null", "");                                    
        }

        // Parents
        #if REPEAT // built in VehicleAttachment.cs
        [ForeignKey("VehicleFK")]
        [InverseProperty("VehicleAttachmentVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK { get => VehicleFK < 1 ? null : vehicleVehicleFK ?? (vehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + VehicleFK).FirstOrDefault()); }
        #endif
        Vehicle vehicleVehicleFK;
        #if REPEAT // built in VehicleAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleAttachmentAttachmentTypes")]
        public virtual VehicleAttachmentType VehicleAttachmentTypeAttachmentType { get => !AttachmentType.HasValue ? null : vehicleAttachmentTypeAttachmentType ?? (vehicleAttachmentTypeAttachmentType = DTO.VehicleAttachmentType_X("SELECT * FROM tbVehicleAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()); }
        #endif
        VehicleAttachmentType vehicleAttachmentTypeAttachmentType;
    }
}
