using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PensionerVerificationAttachment_Search
    {
        public PensionerVerificationAttachment_Search()
        {}

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "PensionerVerificationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PensionerVerificationFK_1 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "PensionerVerificationFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PensionerVerificationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PensionerVerificationFK_2 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

       
        private string _sysDataSP = "tbPensionerVerificationAttachment_Sys";
        #if REPEAT // built in PensionerVerificationAttachment.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
            return "EXEC " + SysDataSP + " " +
            ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + ", "
            + ""              + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,   "0")
            + ((EntryID_1 == null) ? ""                : ", @EntryID_1 = "                + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + ((EntryID_2 == null) ? ""                : ", @EntryID_2 = "                + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + ((PensionerVerificationFK_1 == null) ? ""                : ", @PensionerVerificationFK_1 = "                + ErpWeb.Services.MyCode.Utils.valNull(PensionerVerificationFK_1.ToString(), true))
            + ((PensionerVerificationFK_2 == null) ? ""                : ", @PensionerVerificationFK_2 = "                + ErpWeb.Services.MyCode.Utils.valNull(PensionerVerificationFK_2.ToString(), true))
            + ((Filename_1 == null) ? ""               : ", @Filename_1 = "            + ErpWeb.Services.MyCode.Utils.valNull(Filename_1,         false))
            + ((FileSize_1 == null) ? ""               : ", @FileSize_1 = "               + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
            + ((FileSize_2 == null) ? ""               : ", @FileSize_2 = "               + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
            + ((MimeType_1 == null) ? ""               : ", @MimeType_1 = "            + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1,         false))
            + ((Notes_1 == null) ? ""               : ", @Notes_1 = "            + ErpWeb.Services.MyCode.Utils.valNull(Notes_1,         false))
            + ((AttachmentType_1 == null) ? ""               : ", @AttachmentType_1 = "               + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
            + ((AttachmentType_2 == null) ? ""               : ", @AttachmentType_2 = "               + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
                         ;
        }
    }
}
