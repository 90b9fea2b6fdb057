using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeVehicleAttachment", Schema = "dbo")]
    public partial class EmployeeVehicleAttachment
    {
        public EmployeeVehicleAttachment()
        {

        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get;set; }
        [Required]
        [Display(Name = "Employee Vehicle")]
        [ForeignKey("EmployeeVehicleEmployeeVehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EmployeeVehicleFK { get;set; }
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        [Display(Name = "Filename")]
        public string Filename { get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get;set; }
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get;set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get;set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get;set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get;set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get;set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get;set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get;set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get;set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get;set; }
        public string Base64Data { get;set; }

        public string _ModelName
        {
            get
            {
                return "EmployeeVehicleAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbEmployeeVehicleAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return
@"SELECT [tbEmployeeVehicleAttachment].[EntryID]
     , [tbEmployeeVehicleAttachment].[EmployeeVehicleFK]
     , [tbEmployeeVehicleAttachment].[Filename]
     , [tbEmployeeVehicleAttachment].[FileSize]
     , [tbEmployeeVehicleAttachment].[MimeType]
     , [tbEmployeeVehicleAttachment].[Notes]
     , [tbEmployeeVehicleAttachment].[AttachmentType]
     , [tbEmployeeVehicleAttachment].[CreatedBy]
     , [tbEmployeeVehicleAttachment].[CreatedOn]
     , [tbEmployeeVehicleAttachment].[UpdatedBy]
     , [tbEmployeeVehicleAttachment].[UpdatedOn]
     , [tbEmployeeVehicleAttachment].[IsDeleted]
     , [tbEmployeeVehicleAttachment].[SysRowVersion]
     , [tbEmployeeVehicleAttachment].[SysRef] 
 FROM [tbEmployeeVehicleAttachment] ";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "%3f").Replace("&", "%26").Replace(" ", "%20");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "%3f").Replace("&", "%26").Replace("\"", "%22").Replace(@"/", @"%2f").Replace(@"\", @"%5c");
        }

        #if REPEAT // built in EmployeeVehicleAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"+
(EntryID < 1 ? "" : @"EntryID="+EntryID.ToString()+@"&") +
(EmployeeVehicleFK < 1 ? "" : (withParents ? @"EmployeeVehicleEmployeeVehicleFK=" + EmployeeVehicleEmployeeVehicleFK.ToStringUrlParameters(withParents) + "&" : @"EmployeeVehicleFK=" + EmployeeVehicleFK.ToString() + @"&")) +
(string.IsNullOrEmpty(Filename) ? "": @"Filename=" + Filename + @"&")+
(!FileSize.HasValue ? "": @"FileSize=" + FileSize.ToString() + @"&")+
(string.IsNullOrEmpty(MimeType) ? "": @"MimeType=" + MimeType + @"&")+
(string.IsNullOrEmpty(Notes) ? "": @"Notes=" + Notes + @"&")+
(!AttachmentType.HasValue ? "" : ( withParents ? @"EmployeeVehicleAttachmentTypeAttachmentType=" + EmployeeVehicleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : @"AttachmentType=" + AttachmentType.ToString() + @"&")) +
(!CreatedBy.HasValue ? "": @"CreatedBy=" + CreatedBy.ToString() + @"&")+
(!CreatedOn.HasValue ? "": @"CreatedOn=" + CreatedOn.ToString() + @"&")+
(!UpdatedBy.HasValue ? "": @"UpdatedBy=" + UpdatedBy.ToString() + @"&")+
(!UpdatedOn.HasValue ? "": @"UpdatedOn=" + UpdatedOn.ToString() + @"&")+
@"IsDeleted="+IsDeleted.ToString()+@"&"+
@"SysRowVersion="+SysRowVersion.ToString()+@"&"+
(string.IsNullOrEmpty(SysRef) ? "": @"SysRef=" + SysRef + @"&")+
"";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(" ", "");
        }

        private EmployeeVehicle _EmployeeVehicleEmployeeVehicleFK;
        private EmployeeVehicleAttachmentType _EmployeeVehicleAttachmentTypeAttachmentType;

        [ForeignKey("EmployeeVehicleFK")]
        [InverseProperty("EmployeeVehicleAttachmentEmployeeVehicleFKs")]
        public virtual EmployeeVehicle EmployeeVehicleEmployeeVehicleFK
        {
            get
            {
                return
(EmployeeVehicleFK < 1 ? null : 
 _EmployeeVehicleEmployeeVehicleFK ?? (_EmployeeVehicleEmployeeVehicleFK = DTO.EmployeeVehicle_X(@"SELECT * FROM tbEmployeeVehicle WHERE EntryID = "  + EmployeeVehicleFK.ToString()).FirstOrDefault())) ;
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("EmployeeVehicleAttachmentAttachmentTypes")]
        public virtual EmployeeVehicleAttachmentType EmployeeVehicleAttachmentTypeAttachmentType
        {
            get
            {
                return
(!AttachmentType.HasValue ? null : 
 _EmployeeVehicleAttachmentTypeAttachmentType ?? (_EmployeeVehicleAttachmentTypeAttachmentType = DTO.EmployeeVehicleAttachmentType_X(@"SELECT * FROM tbEmployeeVehicleAttachmentType WHERE EntryID = "  + AttachmentType.ToString()).FirstOrDefault())) ;
            }
        }

        private static string _SysDataSP = "SysDataSP";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in EmployeeVehicleAttachment.cs
        public  static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
@" EXEC "+ SysDataSP+@"_EmployeeVehicleAttachment_ALL "+Utils.GetSessionValue(Sessions.UserEntryID)+@","+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+@","+Utils.valNull(search)+@"," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        #endif

        public static string RowFirst(int id, string search = "") 
        {
            return
@" EXEC "+SysDataSP+@"_EmployeeVehicleAttachment_RowFirst "+ Utils.GetSessionValue(Sessions.UserEntryID)+@", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +@","+Utils.valNull(search)+@", "+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }

        public static string RowLast(int id, string search = "") 
        {
            return
@" EXEC "+SysDataSP+@"_EmployeeVehicleAttachment_RowLast "+ Utils.GetSessionValue(Sessions.UserEntryID)+@", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +@","+Utils.valNull(search)+@", "+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }

        public static string RowPrevious(int id, string search = "") 
        {
            return
@" EXEC "+SysDataSP+@"_EmployeeVehicleAttachment_RowPrevious "+ Utils.GetSessionValue(Sessions.UserEntryID)+@", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +@","+Utils.valNull(search)+@", "+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }

        public static string RowNext(int id, string search = "") 
        {
            return
@" EXEC "+SysDataSP+@"_EmployeeVehicleAttachment_RowNext "+ Utils.GetSessionValue(Sessions.UserEntryID)+@", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +@","+Utils.valNull(search)+@", "+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
    }
}
