using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShipmentAttachment_Search
    {
        #if REPEAT // built in ErpWeb_Services.cs
        public ShipmentAttachment_Search() { }
        #endif

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShipmentFK")]
        public int? ShipmentFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShipmentFK")]
        [GenericCompare(CompareToPropertyName = nameof(ShipmentFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ShipmentFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = nameof(FileSize_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = nameof(AttachmentType_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }
        public string SysDataSP { private get; set; } = "sp_ERP_ShipmentAttachment_S02";
        public string Search()
        {
            
            return @"exec " + SysDataSP + @" @i_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ",@i_SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                (EntryID_1 == null ? "" : ",@i_EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@i_EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (ShipmentFK_1 == null ? "" : ",@i_ShipmentFK_1= " + Utils.valNull(ShipmentFK_1.ToString(), true)) +
                (ShipmentFK_2 == null ? "" : ",@i_ShipmentFK_2= " + Utils.valNull(ShipmentFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ",@i_Filename_1= " + Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ",@i_FileSize_1= " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ",@i_FileSize_2= " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ",@i_MimeType_1= " + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ",@i_Notes_1= " + Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : ",@i_AttachmentType_1= " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ",@i_AttachmentType_2= " + Utils.valNull(AttachmentType_2.ToString(), true)); 
            
        }
    }
}
