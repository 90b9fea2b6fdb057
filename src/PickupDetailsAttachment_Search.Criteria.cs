using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PickupDetailsAttachment_Search
    {
        public PickupDetailsAttachment_Search()
        {

        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PickupDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PickupDetailsFK_1 { get; set; }

        [MaxLength(250), Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150), Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(150), Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PickupDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PickupDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PickupDetailsFK_2 { get; set; }

        [MaxLength(250), Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150), Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(150), Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        #if REPEAT // built in PickupDetailsAttachment_Search.cs
        public string SysDataSP { private get; set; } = "dbo._Sys_Data";
        #endif
        public string Search()
        {
            return "exec " + SysDataSP +
                " @un=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                        ",@ss=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                        
                        (EntryID_1.HasValue ? ",@in=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                        (EntryID_2.HasValue ? ",@ia=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                        (PickupDetailsFK_1.HasValue ? ",@iu=" + Utils.valNull(PickupDetailsFK_1.ToString(), true) : "") +
                        (PickupDetailsFK_2.HasValue ? ",@ie=" + Utils.valNull(PickupDetailsFK_2.ToString(), true) : "") +
                    (Filename_1==null? "" : ",@tn=" +Utils.valNull(Filename_1)) +
                    (FileSize_1.HasValue ? ",@st=" + Utils.valNull(FileSize_1.ToString(), true) : "") +
                    (FileSize_2.HasValue ? ",@sa=" + Utils.valNull(FileSize_2.ToString(), true) : "") +
                    (MimeType_1==null? "" : ",@ma=" +Utils.valNull(MimeType_1)) +
                    (Notes_1==null? "" : ",@om=" +Utils.valNull(Notes_1)) +
                        (AttachmentType_1.HasValue ? ",@en=" + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                        (AttachmentType_2.HasValue ? ",@ee=" + Utils.valNull(AttachmentType_2.ToString(), true) : "") +
                        "";

        }

    }
}
