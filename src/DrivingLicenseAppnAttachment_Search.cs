using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DrivingLicenseAppnAttachment_Search
    {
        public DrivingLicenseAppnAttachment_Search()
        {
        }


        #if REPEAT // built in DrivingLicenseAppnAttachment.cs
        private string _SysDataSP = Constant.System_Data_StoreProcedure;
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "exec " + SysDataSP + ".Sys_Data_S 'DrivingLicenseAppnAttachment'," + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "," + Utils.GetSessionValue(Sessions.SessionID,"''") + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "") + "" + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "" : "") + "" + (DrivingLicenseAppnFK_1.HasValue ? ", @DrivingLicenseAppnFK_1 = " + Utils.valNull(DrivingLicenseAppnFK_1.ToString(), true) + "" : "") + "" + (DrivingLicenseAppnFK_2.HasValue ? ", @DrivingLicenseAppnFK_2 = " + Utils.valNull(DrivingLicenseAppnFK_2.ToString(), true) + "" : "") + "" + (Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1, false) + "" : "") + "" + (FileSize_1.HasValue ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) + "" : "") + "" + (FileSize_2.HasValue ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) + "" : "") + "" + (MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1, false) + "" : "") + "" + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) + "" : "") + "" + (AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) + "" : "") + "" + (AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) + "" : "");
        }
        #endif

        // Properties
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1{get;set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DrivingLicenseAppnFK")]
        public int? DrivingLicenseAppnFK_1{get;set;}

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1{get;set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1{get;set;}

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1{get;set;}

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1{get;set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1{get;set;}

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2{get;set;}

        [GenericCompare(CompareToPropertyName = "DrivingLicenseAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DrivingLicenseAppnFK")]
        public int? DrivingLicenseAppnFK_2{get;set;}

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2{get;set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        public int? FileSize_2{get;set;}

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2{get;set;}

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2{get;set;}

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2{get;set;}
    }
}
