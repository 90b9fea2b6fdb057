using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LucBuildingAttachment_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        
        [Display(Name = "LucBuildingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? LucBuildingFK_1 { get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_1 { get; set; }
        
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize_1 { get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_1 { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_1 { get; set; }
        
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType_1 { get; set; }
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }
        
        [Display(Name = "LucBuildingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LucBuildingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? LucBuildingFK_2 { get; set; }
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_2 { get; set; }
        
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? FileSize_2 { get; set; }
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_2 { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_2 { get; set; }
        
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? AttachmentType_2 { get; set; }
        
        public String SysDataSP { private get; set; } = 
            ConfigurationManager.AppSettings["SysDataSP"];
        
        #if REPEAT // built in LucBuildingAttachment_Search.generated.cs
        public String Search()
        {
            return "exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (LucBuildingFK_1 == null ? "" : ", @LucBuildingFK_1=" + Utils.valNull(LucBuildingFK_1.ToString(), true)) +
                (LucBuildingFK_2 == null ? "" : ", @LucBuildingFK_2=" + Utils.valNull(LucBuildingFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
