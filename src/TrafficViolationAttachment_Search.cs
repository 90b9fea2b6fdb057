using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    public partial class TrafficViolationAttachment_Search
    {

        #region Properties

        #region Search properties
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "TrafficViolationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TrafficViolationFK_1 { get; set; }


        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }


        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }


        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TrafficViolationFK")]
        [GenericCompare(CompareToPropertyName = "TrafficViolationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? TrafficViolationFK_2 { get; set; }


        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }


        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }


        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }



        #endregion
        private string _SysDataSP = "[spGetTrafficViolationAttachment]";

        #if REPEAT // built in TrafficViolationAttachment.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        #endregion

        #region Override
        #if REPEAT // built in TrafficViolationAttachment.cs
        public string Search()
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isText: true)) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isText: true)) + (TrafficViolationFK_1 == null ? "" : ",@TrafficViolationFK_1=" + Utils.valNull(TrafficViolationFK_1.ToString(), isText: true)) + (TrafficViolationFK_2 == null ? "" : ",@TrafficViolationFK_2=" + Utils.valNull(TrafficViolationFK_2.ToString(), isText: true)) + ((Filename_1 != null) ? (",@Filename_1=" + Utils.valNull(Filename_1, isText: false)) : "") + (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), isText: true)) + (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), isText: true)) + ((MimeType_1 != null) ? (",@MimeType_1=" + Utils.valNull(MimeType_1, isText: false)) : "") + ((Notes_1 != null) ? (",@Notes_1=" + Utils.valNull(Notes_1, isText: false)) : "") + (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), isText: true)) + (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), isText: true));
        }
        #endif
        #endregion

    }
}
