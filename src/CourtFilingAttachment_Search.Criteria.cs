/*
 * Holds start and end search criteria for court filing attachments and turns them into the text of
 * a SELECT over the object named by SysDataSP. Each _1/_2 pair bounds one range, and the
 * validation attributes check digits-only input and that an end is not below its start. Search
 * reads the user entry ID and session ID from session state, then appends one named argument for
 * each filled criterion. Set SysDataSP before calling Search to use a different source.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourtFilingAttachment_Search
    {
        /// <summary>
        /// Default source name that Search selects from unless the setter replaces it.
        /// </summary>
        private string _SysDataSP = "ERP_Web_WS_SysData";
        /// <summary>
        /// The getter is private, so only this class reads the name back. The Bind attribute
        /// excludes it, so posted form data cannot set it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// The pattern accepts digits only, so an input such as -3 is rejected even though int?
        /// could hold it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourtFilingFK")]
        public int? CourtFilingFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end below its start. For example, EntryID_1 = 7 with EntryID_2
        /// = 3 fails with the message given.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourtFilingFK")]
        [GenericCompare(CompareToPropertyName = nameof(CourtFilingFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourtFilingFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = nameof(FileSize_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = nameof(AttachmentType_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Builds the call text in a fixed order: the source name, the user and session IDs, then
        /// each criterion. Whole numbers pass true to valNull and strings pass false.
        /// </summary>
        public string Search()
        {
            // Numeric criteria are added when HasValue is true, and strings when they are not
            // null. An empty Filename_1 is therefore still sent. For example, setting only
            // EntryID_1 = 4 and FileSize_1 = 100 adds just those two arguments after the session
            // pair.
            return "SELECT * FROM " + SysDataSP +"(@RequestUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @RequestSessionID= " + Utils.GetSessionValue(Sessions.SessionID) + "" + (EntryID_1.HasValue ? ", @CourtFilingAttachmentEntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) + "" : "") + (EntryID_2.HasValue ? ", @CourtFilingAttachmentEntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) + "" : "") + (CourtFilingFK_1.HasValue ? ", @CourtFilingFK_1=" + Utils.valNull(CourtFilingFK_1.ToString(),true) + "" : "") + (CourtFilingFK_2.HasValue ? ", @CourtFilingFK_2=" + Utils.valNull(CourtFilingFK_2.ToString(),true) + "" : "") + (Filename_1 != null ? ", @CourtFilingAttachmentFilename_1=" + Utils.valNull(Filename_1,false) + "" : "") + (FileSize_1.HasValue ? ", @CourtFilingAttachmentFileSize_1=" + Utils.valNull(FileSize_1.ToString(),true) + "" : "") + (FileSize_2.HasValue ? ", @CourtFilingAttachmentFileSize_2=" + Utils.valNull(FileSize_2.ToString(),true) + "" : "") + (MimeType_1 != null ? ", @CourtFilingAttachmentMimeType_1=" + Utils.valNull(MimeType_1,false) + "" : "") + (Notes_1 != null ? ", @CourtFilingAttachmentNotes_1=" + Utils.valNull(Notes_1,false) + "" : "") + (AttachmentType_1.HasValue ? ", @CourtFilingAttachmentAttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(),true) + "" : "") + (AttachmentType_2.HasValue ? ", @CourtFilingAttachmentAttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(),true) + "" : "") + ")";
        }
    }
}
