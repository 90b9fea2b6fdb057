using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using static ErpWeb.Services.Models.Common;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAttachment_Search
	{
        [Display(Name = @"EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = @"ProbateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateFK_1 { get; set; }

        [Display(Name = @"Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = @"FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = @"MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = @"Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = @"AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        
        [Display(Name = @"EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = @"ProbateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateFK_2 { get; set; }

        [Display(Name = @"Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = @"FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = @"MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = @"Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = @"AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }


        string sysDataSP = "SP_GenericSys1";

        public string SysDataSP
        {
            private get
            {
                return this.sysDataSP;
            }
            set
            {
                this.sysDataSP = value;
            }
        }


        #region metodos

        #if REPEAT // built in ProbateAttachment_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ProbateFK_1.HasValue ? ", @ProbateFK_1 = " + Utils.valNull(ProbateFK_1.ToString(), true) : "") +
                (ProbateFK_2.HasValue ? ", @ProbateFK_2 = " + Utils.valNull(ProbateFK_2.ToString(), true) : "") +
                (Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1, false) : "") +
                (FileSize_1.HasValue ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) : "") +
                (MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1, false) : "") +
                (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "") +
                (AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
        #endif
        #endregion
	}
}
